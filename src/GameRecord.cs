/*
 * Holds the game's saved settings and progress as static int and float properties, so any script
 * can read or change them without a reference. Each getter reads a PlayerPrefs key and each setter
 * writes one. When a key has never been written, the getter returns the default given in its call:
 * 0 for the one-argument form, otherwise a value such as 2500 silver coins or 1 for the selected
 * level. Alongside these sit plain static fields for limits and in-round state, such as the pause,
 * game-over and fire flags. These live only in memory and are read each frame by the movement,
 * camera, sound and firing scripts. Nothing here calls PlayerPrefs.Save.
 */
using UnityEngine;

public class GameRecord {
	/// <summary>
	/// Two link strings kept as plain static fields, so they come from code at every launch and are
	/// never written to PlayerPrefs.
	/// </summary>
	public static string rateUs = "https://play.google.com/store/apps/details?id=com.example.tankgame";
	public static string moreGames = "https://play.google.com/store/apps/developer?id=Example+Studio";
	/// <summary>
	/// Uses the one-argument GetInt, so before the first write this reads 0.
	/// </summary>
	public static int isTutPlayed
	{
		get
		{
			return PlayerPrefs.GetInt( "TutPlayed");
		}
		set
		{
			PlayerPrefs.SetInt ("TutPlayed", value);
		}
	}


	/// <summary>
	/// The firing script adds one to this stored counter for every bullet it spawns, so the count
	/// survives restarts until some code sets it again.
	/// </summary>
	public static int tempbullet
	{
		get
		{
			return PlayerPrefs.GetInt ("tempbullet");
		}
		set
		{
			PlayerPrefs.SetInt ("tempbullet", value);
		}
	}
	/// <summary>
	/// Tanks 2 to 5 each have their own key, and all of them read 0 until set; there is no
	/// tankpurchased1 key here.
	/// </summary>
	public static int tankpurchased2
	{
		get
		{
			return PlayerPrefs.GetInt ("tankpurchased2");
		}
		set
		{
			PlayerPrefs.SetInt ("tankpurchased2", value);
		}
	}
	public static int tankpurchased3
	{
		get
		{
			return PlayerPrefs.GetInt ("tankpurchased3");
		}
		set
		{
			PlayerPrefs.SetInt ("tankpurchased3", value);
		}
	}
	public static int tankpurchased4
	{
		get
		{
			return PlayerPrefs.GetInt ("tankpurchased4");
		}
		set
		{
			PlayerPrefs.SetInt ("tankpurchased4", value);
		}
	}
	public static int tankpurchased5
	{
		get
		{
			return PlayerPrefs.GetInt ("tankpurchased5");
		}
		set
		{
			PlayerPrefs.SetInt ("tankpurchased5", value);
		}
	}
	/// <summary>
	/// Defaults to 1 rather than 0, as do bulletinuse, BoughtTank, SelectedTank and the other
	/// selection values below.
	/// </summary>
	public static int tankbuy
	{
		get
		{
			return PlayerPrefs.GetInt ("tankbuy",1);
		}
		set
		{
			PlayerPrefs.SetInt ("tankbuy", value);
		}
	}




	public static int bulletinuse
	{
		get
		{
			return PlayerPrefs.GetInt ("bulletinuse",1);
		}
		set
		{
			PlayerPrefs.SetInt ("bulletinuse", value);
		}
	}
	/// <summary>
	/// Key strings must match exactly as written, including ingamebulletconsumbed and
	/// Totalcomsumablebullet; changing a key leaves values saved under the old one unread.
	/// </summary>
	public static int ingamebulletconsumbed
	{
		get
		{
			return PlayerPrefs.GetInt ("ingamebulletconsumbed");
		}
		set
		{
			PlayerPrefs.SetInt ("ingamebulletconsumbed", value);
		}
	}
	public static int Totalcomsumablebullet
	{
		get
		{
			return PlayerPrefs.GetInt ("Totalcomsumablebullet");
		}
		set
		{
			PlayerPrefs.SetInt ("Totalcomsumablebullet", value);
		}
	}
	/// <summary>
	/// Upper bound checked by the OpenedMission setter. totalsMission 3 times LevelsPerMission 10
	/// equals the 30 in totalLevels, but the code sets the two values separately, so changing one
	/// does not change the other.
	/// </summary>
	public static int totalsMission=3;


	public static int firecount
	{
		get
		{
			return PlayerPrefs.GetInt ("firecount");
		}
		set
		{
			PlayerPrefs.SetInt ("firecount", value);
		}
	}
	public static int bulletcount2
	{
		get
		{
			return PlayerPrefs.GetInt ("bulletcount2");
		}
		set
		{
			PlayerPrefs.SetInt ("bulletcount2", value);
		}
	}
	public static int bulletcount3
	{
		get
		{
			return PlayerPrefs.GetInt ("bulletcount3");
		}
		set
		{
			PlayerPrefs.SetInt ("bulletcount3", value);
		}
	}
    public static int bulletcount1
    {
        get
        {
            return PlayerPrefs.GetInt("bulletcount1");
        }
        set
        {
            PlayerPrefs.SetInt("bulletcount1", value);
        }
    }

    /// <summary>
    /// Price defaults are 50, 60 and 70 for bullet types 1 to 3; once a value is written, the
    /// stored value replaces the default.
    /// </summary>
    public static int bulletprice1
    {
        get
        {
            return PlayerPrefs.GetInt("bulletprice1",50);
        }
        set
        {
            PlayerPrefs.SetInt("bulletprice1", value);
        }
    }
    public static int bulletprice2
    {
        get
        {
            return PlayerPrefs.GetInt("bulletprice2",60);
        }
        set
        {
            PlayerPrefs.SetInt("bulletprice2", value);
        }
    }
    public static int bulletprice3
    {
        get
        {
            return PlayerPrefs.GetInt("bulletprice3",70);
        }
        set
        {
            PlayerPrefs.SetInt("bulletprice3", value);
        }
    }



    public static int LevelsPerMission = 10;
	public static int medicalcount
	{
		get
		{
			return PlayerPrefs.GetInt ("medicalcount");
		}
		set
		{
			PlayerPrefs.SetInt ("medicalcount", value);
		}
	}
	public static int repairingcount
	{
		get
		{
			return PlayerPrefs.GetInt ("repairingcount");
		}
		set
		{
			PlayerPrefs.SetInt ("repairingcount", value);
		}
	}
	/// <summary>
	/// Upper bound checked by the Openedlevel setter, so changing it changes which level numbers
	/// can be stored.
	/// </summary>
	public static int totalLevels=30;
    public static int exp
    {
        get
        {
            return PlayerPrefs.GetInt("exp");
        }
        set
        {
            PlayerPrefs.SetInt("exp", value);
        }
    }

    public static int enemy
    {
        get
        {
            return PlayerPrefs.GetInt("enemy");
        }
        set
        {
            PlayerPrefs.SetInt( "enemy", value);
        }
    }

    public static int Tankhealth
    {
        get
        {
            return PlayerPrefs.GetInt("Tankhealth", 100);
        }
        set
        {
            PlayerPrefs.SetInt("Tankhealth", value);
        }
    }
    public static int BoughtTank
    {
        get
        {
            return PlayerPrefs.GetInt("BoughtTank", 1);
        }
        set
        {
            PlayerPrefs.SetInt("BoughtTank", value);
        }
    }
    public static int Enemyperwave
    {
        get
        {
            return PlayerPrefs.GetInt("Enemyperwave", 1);
        }
        set
        {
            PlayerPrefs.SetInt("Enemyperwave", value);
        }
    }
	/// <summary>
	/// Upper bound checked by the SelectedTank setter.
	/// </summary>
	public static int totaltanks = 5;

	public static int Totalenemy
    {
        get
        {
            return PlayerPrefs.GetInt("Totalenemy", 1);
        }
        set
        {
            
            PlayerPrefs.SetInt("Totalenemy", value);
        }
    }

    /// <summary>
    /// Each camN key begins with a space, in both the getter and the setter, so any other code
    /// reading the value must use that exact string. Each defaults to 500.
    /// </summary>
    public static int cam1value
    {
        get
        {
            return PlayerPrefs.GetInt(" cam1value", 500);
        }
        set
        {
            PlayerPrefs.SetInt(" cam1value", value);
        }
    }

    public static int cam2value
    {
        get
        {
            return PlayerPrefs.GetInt(" cam2value", 500);
        }
        set
        {
            PlayerPrefs.SetInt(" cam2value", value);
        }
    }
    public static int cam3value
    {
        get
        {
            return PlayerPrefs.GetInt(" cam3value", 500);
        }
        set
        {
            PlayerPrefs.SetInt(" cam3value", value);
        }
    }
    public static int cam4value
    {
        get
        {
            return PlayerPrefs.GetInt(" cam4value", 500);
        }
        set
        {
            PlayerPrefs.SetInt(" cam4value", value);
        }
    }

    public static int cam5value
    {
        get
        {
            return PlayerPrefs.GetInt(" cam5value", 500);
        }
        set
        {
            PlayerPrefs.SetInt(" cam5value", value);
        }
    }
    public static int cam6value
    {
        get
        {
            return PlayerPrefs.GetInt(" cam6value", 500);
        }
        set
        {
            PlayerPrefs.SetInt(" cam6value", value);
        }
    }

    public static int fireexp
    {
        get
        {
            return PlayerPrefs.GetInt("fireexp", 50);
        }
        set
        {
            PlayerPrefs.SetInt("fireexp", value);
        }

    }
    public static int Medicalprice
    {
        get
        {
            return PlayerPrefs.GetInt("Medicalprice", 50);
        }
        set
        {
            PlayerPrefs.SetInt("Medicalprice", value);
        }

    }
    public static int Repairing
    {
        get
        {
            return PlayerPrefs.GetInt("Repairing", 50);
        }
        set
        {
            PlayerPrefs.SetInt("Repairing", value);
        }

    }
    public static int wheelspeedvalue
    {
        get
        {
            return PlayerPrefs.GetInt("wheelspeedvalue",3);
        }
        set
        {
            PlayerPrefs.SetInt("wheelspeedvalue", value);
        }
    }
    public static int binoculorvalue
    {
        get
        {
            return PlayerPrefs.GetInt("binoculorvalue",3);
        }
        set
        {
            PlayerPrefs.SetInt("binoculorvalue", value);
        }
    }
    /// <summary>
    /// This key also begins with a space.
    /// </summary>
    public static int enginespeedvlaue
    {
        get
        {
            return PlayerPrefs.GetInt(" enginespeedvlaue",5);
        }
        set
        {
            PlayerPrefs.SetInt(" enginespeedvlaue", value);
        }
    }

    public static int Turretdefencevalue
    {
        get
        {
            return PlayerPrefs.GetInt("Turretdefencevalue",5);
        }
        set
        {
            PlayerPrefs.SetInt("Turretdefencevalue", value);
        }
    }

	/// <summary>
	/// The only float property here: it uses GetFloat with a default of 1.
	/// </summary>
	public static float time
	{
		get
		{
			return PlayerPrefs.GetFloat ("time", 1);
		}
		set
		{
			PlayerPrefs.SetFloat ("time", value);
		}
	}

	public static int EnemyKilled
    {
        get
        {

            return PlayerPrefs.GetInt("EnemyKilled",1);
        }
        set
        {
            PlayerPrefs.SetInt("EnemyKilled", value);
        }
    }

    /// <summary>
    /// The setter skips negative values without writing, so a purchase that would overdraw leaves
    /// the balance unchanged. With the default 2500, setting silverCoins to 2500 - 3000 = -500
    /// keeps 2500. Callers can only tell the write was skipped by reading the value back.
    /// </summary>
    public static int silverCoins
    {
        get
        {

            return PlayerPrefs.GetInt("silverCoins",2500);
        }
        set
        {
            if (value >= 0)
            {
                PlayerPrefs.SetInt("silverCoins", value);
            }
        }
    }
    /// <summary>
    /// Unlike silverCoins, this setter writes any value, including negatives.
    /// </summary>
    public static int goldCoins
    {
        get
        {
            return PlayerPrefs.GetInt("goldCoins",0);
        }
        set
        {
            PlayerPrefs.SetInt("goldCoins", value);
        }
    }

    public static int GameReward
    {
        get
        {
            return PlayerPrefs.GetInt("GameReward",1);
        }
        set
        {
            PlayerPrefs.SetInt("GameReward", value);
        }
    }
    
    /// <summary>
    /// SoundManager assigns sound and Music directly to AudioSource.volume each frame, so 1 means
    /// full volume and 0 means silence.
    /// </summary>
    public static int sound
    {
        get
        {
            return PlayerPrefs.GetInt("sound",1);
            
        }
        set
        {
            PlayerPrefs.SetInt("sound", value);
        }
    }

    public static int TankSpeed
    {
        get
        {
          return PlayerPrefs.GetInt("TankSpeed",30);
        }
        set
        {
           PlayerPrefs.SetInt("TankSpeed", value);
        }
    }
    

    /// <summary>
    /// The property named Music stores its value under the lowercase key music.
    /// </summary>
    public static int Music
    {
        get
        {
           return PlayerPrefs.GetInt("music",1);
        }
        set
        {
            PlayerPrefs.SetInt("music", value);
        }
    }

    /// <summary>
    /// The stored key SelectedLevel differs in case from the property name. There is no range check
    /// here, unlike Openedlevel.
    /// </summary>
    public static int Selectedlevel
    {
        get
        {
           return PlayerPrefs.GetInt("SelectedLevel",1);
        }
        set
        {
           
                PlayerPrefs.SetInt("SelectedLevel", value);
           
        }

    }
    public static int SelectedMIssion
    {
        get
        {
            return PlayerPrefs.GetInt("SelectedMission",1);
        }
        set
        {
           
                PlayerPrefs.SetInt("SelectedMission", value);
            
        }

    }
    /// <summary>
    /// Values above totalLevels are not written: setting 31 keeps whatever was stored before. There
    /// is no lower bound, so 0 or negative values are written.
    /// </summary>
    public static int Openedlevel
    {
        get
        {
            return PlayerPrefs.GetInt("OpenedLevel",1);
        }
        set
        {
            if (value <= totalLevels)
            {
                PlayerPrefs.SetInt("OpenedLevel", value);
            }
        }

    }
    /// <summary>
    /// Same rule against totalsMission: only values up to 3 are stored.
    /// </summary>
    public static int OpenedMission
    {
        get
        {
            return PlayerPrefs.GetInt("OpenedMission",1);
        }
        set
        {
            if (value <= totalsMission)
            {
                PlayerPrefs.SetInt("OpenedMission", value);
            }
        }

    }
    /// <summary>
    /// Only values up to totaltanks (5) are stored; any lower value, including 0, is written.
    /// </summary>
    public static int SelectedTank
    {
        get
        {
            return PlayerPrefs.GetInt("SelectedTank",1);
        }
        set
        {
            if (value <= totaltanks)
            {
                PlayerPrefs.SetInt("SelectedTank", value);
            }

        }
    }



    /// <summary>
    /// In-memory mode flags. firing runs its first-plus-third-person raycast while
    /// firstandthirdperson is true and its first-person raycast while firstpersononly is true, and
    /// runs both if both are set.
    /// </summary>
    public static bool firstpersononly;
    public static bool firstandthirdperson = true;
    /// <summary>
    /// isFired is set outside this class and cleared by firing once a bullet is spawned; until then
    /// it stays true.
    /// </summary>
    public static bool isFired, gobulletflag, particalflag, fireflame;
    /// <summary>
    /// Movement, camera follow and firing act only while isGameStarts is true and isGamePause,
    /// isGameOver and isGameComplete are all false. SoundManager reads only isGamePause, muting
    /// both of its sources while it is set.
    /// </summary>
    public static bool isGameStarts, isGameOver, isGameComplete, isGamePause, intimecompleted;
    /// <summary>
    /// Seventeen plain flags that start false at every launch and are never saved.
    /// </summary>
    public static bool update11, update12, update13, update14, update15, update21, update22, update23, update24, update25, update26, update31, update32, update33, update34, update35, update36;


	  void Start () {
	
	}
	
	 void Update () {
           

	}
}
