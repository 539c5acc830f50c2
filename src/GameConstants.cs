/*
 * Holds shared settings: a singleton component that is found or created on first use, plus sound,
 * music and selected-mission values kept in PlayerPrefs so they persist between sessions.
 */
using UnityEngine;

public class GameConstants : MonoBehaviour {


    public static string accountTitle = string.Empty;
	public static string rateUs = string.Empty;
	public static string moreGames = string.Empty;
	private static GameConstants _instance;
	public const string Key_Sound = "Sound";
	public const string Key_Music = "Music";

	public static GameConstants instance
	{
		get
		{
			// The first access searches the scene, and a persistent object is created only when
			// none exists.
			if (!_instance)
			{
				_instance = FindObjectOfType<GameConstants>();
				
				if (!_instance)
				{
					var obj = new GameObject("GameConstants");
					DontDestroyOnLoad(obj);
					_instance = obj.AddComponent<GameConstants>();
				}
			}
			return _instance;
		}
	}

	public static bool SoundEnabled
	{
		// Sound and music read as enabled until the key is written. Writes store 1 or 0.
		get{return PlayerPrefs.GetInt(Key_Sound,1) == 1; }
		set{PlayerPrefs.SetInt(Key_Sound,(value)?1:0); }
	}

	public static bool MusicEnabled
	{
		get{ return PlayerPrefs.GetInt(Key_Music,1) == 1; }
		set{PlayerPrefs.SetInt(Key_Music,(value)?1:0); }
	}

	public static int MissionSelected
	{
		get{return PlayerPrefs.GetInt("SelectedMission",0); }
		set{PlayerPrefs.SetInt("SelectedMission",value);}
	}


}
