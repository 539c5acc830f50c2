/*
 * XML-serializable record of a tank: its name as an attribute and its health as an element.
 */
using System.Xml.Serialization;

public class Tank
{
    [XmlAttribute("name")]
    public string Name;
    [XmlElement("health")]
    public int health;
}
