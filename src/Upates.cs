/*
 * XML-serializable upgrade record: an integer name attribute plus speed, protection, shoot, fire
 * and price elements.
 */
using System.Xml.Serialization;

public class Upates
{
	[XmlAttribute("name")]
	public int name;
	[XmlElement("speed")]
	public float speed;
	[XmlElement("protection")]
	public float protection;
	[XmlElement("shoot")]
	public float shoot;
	[XmlElement("fire")]
	public float fire;
	[XmlElement("price")]
	public int price;
}
