/*
 * Declares an empty internal class with no members in this namespace.
 */
namespace Rentator.Stepper
{
    internal class NamespaceDoc
    {
    }
}
