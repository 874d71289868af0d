/*
 * Models an XML configuration for XmlSerializer as named sections that each hold name/value
 * parameters, read back through indexers. Lookups scan in order, are case-sensitive, take the
 * first match on duplicate names and give null when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Rentator.Stepper.UI
{
  public class ExtConfig
  {
    [XmlArray("Sections"), XmlArrayItem("Section")]
    public List<ExtConfigSection> Sections { get; set; }

    public ExtConfig()
    {
      Sections = new List<ExtConfigSection>();
    }

    public ExtConfigSection this[string name]
    {
      get
      {
        // Returns null when no section has this name, so callers must check it before indexing
        // into the section.
        return Sections.FirstOrDefault(s => s.Name == name);
      }
    }
  }

  public class ExtConfigSection
  {
    [XmlAttribute]
    public string Name { get; set; }
    [XmlArray("Params"), XmlArrayItem("Prm")]
    public List<ExtConfigParam> Parameters { get; set; }

    public ExtConfigSection()
    {
      Name = "";
      Parameters = new List<ExtConfigParam>();
    }

    public string this[string name]
    {
      get
      {
        var param = Parameters.FirstOrDefault(s => s.Name == name);

        // A missing parameter and one whose Value is null both come back as null.
        return param != null ? param.Value : null;
      }
    }
  }

  /// <summary>
  /// One key/value of a section, written as attributes of a Prm element.
  /// </summary>
  public class ExtConfigParam
  {
    [XmlAttribute]
    public string Name { get; set; }
    [XmlAttribute]
    public string Value { get; set; }

    /// <summary>
    /// XmlSerializer needs this public parameterless constructor to create instances while reading.
    /// </summary>
    public ExtConfigParam()
    {
    }

    public ExtConfigParam(string name, string value)
    {
      Name = name;
      Value = value;
    }
  }
}
