/*
 * Describes one tank for XmlSerializer: name as an attribute and the other fields as short-named
 * elements. SaveData.Load reads only posx, posy and posz to place each tank.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

	public class Tankdata
	{
		// ATTRIBUTE
		[XmlAttribute("name")]
		public string name;
		
		[XmlElement("health")]
		public float Tankhealth;
		[XmlElement("speed")]
		public float Tankspeed;
		[XmlElement("posx")]
		public float position_x;
		[XmlElement("posy")]
		public float position_y;
		[XmlElement("posz")]
		public float position_z;
		
		[XmlElement("rox")]
		public float rotation_x;
		[XmlElement("roy")]
		public float rotation_y;
		[XmlElement("roz")]
		public float rotation_z;
		[XmlElement("shoot")]
		public float shootrange;
	}
