/*
 * Reads a list of Upates records from an XML text asset, under a game root with Updates and Update
 * elements.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;
using UnityEngine;    

[XmlRoot("game")]
public class UpdateContainers
{
	[XmlArray("Updates")]
	[XmlArrayItem("Update")]
	public List<Upates> Upates = new List<Upates>();
	
	public static UpdateContainers Load(string path)
	{
		// The path is relative to a Resources folder and has no file extension.
		TextAsset _xml = Resources.Load<TextAsset>(path);
		
		XmlSerializer serializer = new XmlSerializer(typeof(UpdateContainers));

		StringReader stringReader = new StringReader(_xml.text);

		UpdateContainers updates = serializer.Deserialize(stringReader) as UpdateContainers;

		stringReader.Close();
		
		return updates;
	}
}
