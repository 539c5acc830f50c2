/*
 * Runs the stage-clear screen. On load it unlocks the next level in GameRecord, and at a mission
 * boundary the next mission as well. It then fills the result labels, works out the coins earned
 * and adds them to the stored totals. Update keeps the camera and firing flags in GameRecord at
 * their idle values for as long as the screen is shown. The Home, Restart and Next buttons each
 * show an interstitial if the ad component exists, play a click sound, reset the shared flags
 * through ResetValues and load a scene. Next first moves the selected level forward through
 * CompleteLevel, so the reloaded scene plays the following level.
 */
using UnityEngine;
using UnityEngine.UI;

public class stageclearscreen : MonoBehaviour
{

    public Text Totalcreditsilver;
    private int totalcreditsilver=0;
    public Text Totalcreditgold;
    private int totalcreditgold = 0 ;
    public Text Rmainingbullets;
    public Text Bullet1count;
    public Text Bullet2count;
    public Text Bullet3count;
    public Text DestroyedTanks;
    public Text TotalSilverCredittext;
    public Text TotalGoldCredittext;
    public float differenceintimeperlevel;
    public Text silverold;
    public Text goldold;
    private int Remaningtime;
    public Text levelsilver;
    private int silvercoinsachieve;
    public Text levelgold;
    private int goldcoinsachieve;
    public Text levelsilvera;
    public Text levelgolda;
    UIController _referenceUIcontroller;
    Enemycontroller _refenemycontroller;
    SoundManager _referenceforsoundmanager;
    Formissionselection _refernetemp;
    GoogleMobileAdsImplement _refGoogleMobileAdsImplement;


    // Use this for initialization
    void Start()
    {
        _refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();
        _referenceforsoundmanager = GameObject.FindGameObjectWithTag("SoundManager")?.GetComponent<SoundManager>();
        _refenemycontroller = FindObjectOfType<Enemycontroller>();
        GameRecord.firstpersononly = false;
        _referenceUIcontroller = FindObjectOfType<UIController>();
        // The old balances are written before the rewards are added further down, so these two
        // labels keep the totals from before the stage.
        silverold.text = GameRecord.silverCoins.ToString();

        goldold.text = GameRecord.goldCoins.ToString();

        // Only clearing the furthest unlocked level unlocks anything, and replaying an earlier
        // level goes straight to the labels. Example: with Openedlevel 20, OpenedMission 2 and
        // levels still left, clearing level 20 raises OpenedMission to 3 and Openedlevel to 21.
        if (GameRecord.Selectedlevel == GameRecord.Openedlevel && GameRecord.Openedlevel < GameRecord.totalLevels) {

            if (GameRecord.OpenedMission != GameRecord.totalsMission && GameRecord.Openedlevel == GameRecord.OpenedMission * GameRecord.LevelsPerMission)
            {

                GameRecord.OpenedMission++;
            }
            GameRecord.Openedlevel++;

            Debug.Log("Level Unlocked");

        }
        else if (GameRecord.Selectedlevel == GameRecord.totalLevels)
        {
            Debug.Log("Congratulations!! all missions and their levels are completed !!");
        }
        Rmainingbullets.text = (GameRecord.Totalcomsumablebullet - GameRecord.ingamebulletconsumbed).ToString();
        // The destroyed-tanks label shows Enemycontroller.currentEnemies as it stands when this
        // screen starts.
        DestroyedTanks.text =  _refenemycontroller.currentEnemies.ToString();
        Bullet1count.text = GameRecord.bulletcount1.ToString();
        Bullet2count.text = GameRecord.bulletcount2.ToString();
        Bullet3count.text = GameRecord.bulletcount3.ToString();
        // Gold earned is 50 per third-type bullet plus 20 per unit of the UI timer, with the
        // fraction dropped. Example: bulletcount3 = 2 and Timerperlevel = 3.5 give 100 + 70 = 170.
        goldcoinsachieve = (GameRecord.bulletcount3 * 50) + ((int)(_referenceUIcontroller.Timerperlevel * 20));
        levelgold.text = goldcoinsachieve.ToString();
        levelgolda.text = goldcoinsachieve.ToString();
        // Silver earned is GameRecord.GameReward, unchanged.
        silvercoinsachieve = GameRecord.GameReward;
        levelsilver.text = silvercoinsachieve.ToString();
        levelsilvera.text = silvercoinsachieve.ToString();
        Totalcreditsilver.text = GameRecord.silverCoins.ToString();
        Totalcreditgold.text = GameRecord.goldCoins.ToString();
        // The rewards are written back into GameRecord here, so each Start of this screen adds
        // them again. The total labels then show the new balances.
        GameRecord.silverCoins += silvercoinsachieve;
        GameRecord.goldCoins += goldcoinsachieve;
        TotalSilverCredittext.text = GameRecord.silverCoins.ToString();
        TotalGoldCredittext.text = GameRecord.goldCoins.ToString();

    }
    /// <summary>
    /// Every frame this sets the same camera and firing flags that ResetValues sets, overriding any
    /// other script that changes them while the screen is up.
    /// </summary>
    void Update()
    {
        GameRecord.firstpersononly = false;
        GameRecord.firstandthirdperson = true;
        GameRecord.isFired = false;
        GameRecord.gobulletflag = false;
        GameRecord.particalflag = false;

        GameRecord.fireflame = false;
    }

    public void Homebutton()
    {
        // The ad and sound references come from lookups that may find nothing. Each step is then
        // skipped, and the scene still loads.
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.OnButtonClick();
        }
        ResetValues();

        Application.LoadLevel("menusafterstart");


    }
    public void Restart()
    {
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.OnButtonClick();
        }
        ResetValues();

        // This reloads the current scene without changing Selectedlevel, so the same level is
        // played again.
        Application.LoadLevel(Application.loadedLevel);

    }

    public void CompleteLevel()
    {   


        // Moves the selection forward one level, and into the next mission when the current level
        // is the last one of its mission. Example: with LevelsPerMission 10, mission 1 and level
        // 10, this gives mission 2 and level 11. At the last level nothing changes.
        if (GameRecord.Selectedlevel < GameRecord.totalLevels)
        {
            if (GameRecord.Selectedlevel == GameRecord.SelectedMIssion * GameRecord.LevelsPerMission && GameRecord.SelectedMIssion < GameRecord.totalsMission)
            {   
                GameRecord.SelectedMIssion++;
            }
            GameRecord.Selectedlevel++;
            Debug.Log("Level" + GameRecord.Selectedlevel + " of mission " + GameRecord.SelectedMIssion + " is loaded");
        }

    }
    public void Next()
    {
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.OnButtonClick();
        }
        // CompleteLevel has to run before the reload so that the new scene reads the advanced
        // level.
        CompleteLevel();
        ResetValues();

        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Clears the game-state flags and restores the default camera and firing flags before a scene
    /// change, because GameRecord's static fields keep their values across scene loads.
    /// </summary>
    private void ResetValues()
    {
        GameRecord.isGamePause = false;
        GameRecord.isGameStarts = false;
        GameRecord.isGameComplete = false;
        GameRecord.isGameOver = false;

        GameRecord.firstpersononly = false;
        GameRecord.firstandthirdperson = true;
        GameRecord.isFired = false;
        GameRecord.gobulletflag = false;
        GameRecord.particalflag = false;

        GameRecord.fireflame = false;

    }
}
