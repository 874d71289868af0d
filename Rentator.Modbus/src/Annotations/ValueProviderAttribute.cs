using System;
using Rentator.Stepper.Properties;

namespace Rentator.Modbus.Annotations
{
    /// <summary>
    /// Indicates that the value of the marked element could be retrieved by calling
    /// some value provider by its name. Takes effect in "Navigate | Value Providers" and completion.
    /// </summary>
    [AttributeUsageAttribute(
        AttributeTargets.Property | 
        AttributeTargets.Field | 
        AttributeTargets.Parameter, 
        AllowMultiple = true)]
    public sealed class ValueProviderAttribute : Attribute
    {
        /// <summary>
        /// Name names the value provider. AllowMultiple lets one element carry several providers.
        /// </summary>
        public ValueProviderAttribute([NotNull] string name)
        {
            Name = name;
        }

        [NotNull]
        public string Name { get; private set; }
    }
}
