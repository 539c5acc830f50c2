/*
 * Loads and saves a TankContainer as XML. Load replaces the static tankcontainer, asks
 * GamePlayController to create a tank at each stored position, then raises onLoaded. Save first
 * raises onBeforeSave so listeners can add entries through AddTanksData, then writes the file,
 * then empties tankcontainer.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

public class SaveData {

	public delegate void SerializeAction ();
	public static event SerializeAction onLoaded;
	
	public static event SerializeAction onBeforeSave;

    public static TankContainer tankcontainer = new TankContainer();

    public static void Load(string path)
    {
        tankcontainer = LoadTank(path);
		foreach(Tankdata tankdata in tankcontainer.tankobj)
		{
			GamePlayController.tankcreater(tankdata, GamePlayController.playerpath, new Vector3(tankdata.position_x, tankdata.position_y, tankdata.position_z), Quaternion.identity);
		}
		onLoaded ();
    }
	
    public static void Save(string path, TankContainer tanks)
    {
		
		onBeforeSave ();
        SaveTank(path, tanks);
        // Empties the static list; this is the same data that was just written only when the
        // caller passed tankcontainer itself.
        ClearTank();
		
    }

    public static void AddTanksData(Tankdata data)
    {
        tankcontainer.tankobj.Add(data);
    }
    
    public static void ClearTank()
    {
        tankcontainer.tankobj.Clear();
    }

    static TankContainer LoadTank(string path)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(TankContainer));
        using FileStream stream = new FileStream(path, FileMode.Open);
        XmlReaderSettings settings = new XmlReaderSettings();
        // Files containing a DTD are rejected, and no external resources are resolved while
        // reading.
        settings.DtdProcessing = DtdProcessing.Prohibit;
        settings.XmlResolver = null;
        using XmlReader reader = XmlReader.Create(stream, settings);
        TankContainer container = serializer.Deserialize(reader) as TankContainer;
        return container;
    }

    static TankContainer SaveTank(string path, TankContainer tanks)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(TankContainer));
        // FileMode.Create overwrites any existing file at path.
        FileStream stream = new FileStream(path, FileMode.Create);
        serializer.Serialize(stream, tanks);
        stream.Close();
        return tanks;
    }



}
