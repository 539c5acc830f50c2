/*
 * XML-serializable level settings; the enemy count is read from the element spelled Eenemy, so
 * data files must use that spelling.
 */
using System.Xml.Serialization;

public class level
{
	[XmlAttribute("name")]
	public int name;
	[XmlElement("Eenemy")]
	public int enemy;
	[XmlElement("Enemyperwave")]
	public int Enemyperwave;
	[XmlElement("time")]
	public float Time;
	[XmlElement("Reward")]
	public int reward;
	[XmlElement("Objective_1")]
	public string objective;
}
