/*
 * XML root TankCollection that holds Tankdata items inside a Tanks element, one Tank element for
 * each item.
 */
using System.Xml.Serialization;
using System.Collections.Generic;


[XmlRoot("TankCollection")]
public class TankContainer
{
    [XmlArray("Tanks")]
    [XmlArrayItem("Tank")]
    public List<Tankdata> tankobj = new List<Tankdata>();

}
