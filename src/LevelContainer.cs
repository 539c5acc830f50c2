using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

[XmlRoot("game")]
public class LevelContainer
{
	[XmlArray("levels")]
	[XmlArrayItem("level")]
	public List<level> levels = new List<level>();

	/// <summary>
	/// Loads from Resources by path without an extension.
	/// </summary>
	public static LevelContainer Load(string path)
	{
		TextAsset _xml = Resources.Load<TextAsset>(path);

		XmlSerializer serializer = new XmlSerializer(typeof(LevelContainer));

		StringReader stringReader = new StringReader(_xml.text);

		LevelContainer levels = serializer.Deserialize(stringReader) as LevelContainer;

		stringReader.Close();

		return levels;
	}
}
