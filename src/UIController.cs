/*
 * Drives the in-game HUD: while the game runs, each frame shows the active bullet icon, counts
 * down the level timer, and shows the remaining count of the selected bullet type and the kill
 * tally, all read from static GameRecord state. Button handlers fire a shot, cycle bullet types
 * according to the opened mission, pause, and open the consumable menu. Damageplayer lowers the
 * tank and crew health sliders, recolors them, and at 50 or below starts a repeating fire-damage
 * timer. Stage clear waits two seconds before it marks the game complete and shows the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour
{
    /// <summary>
    /// smallparticalon is set by every hit and cleared eight seconds later by smallparticaloff;
    /// largeparticalon is set once tank health is 50 or lower and cleared by Update when the tank
    /// slider is back above 50.
    /// </summary>
    public bool smallparticalon, largeparticalon;
    public bool Camerashaking;
    /// <summary>
    /// Found by tag in Start and left null when no object has that tag, so every sound call checks
    /// it first.
    /// </summary>
    SoundManager _referenceforsoundmanager;
    public Text enemykilled_txt;
    public int enemyKilled;
    public Text Rmainingbullets;
    public GameObject nozalsplash;
    /// <summary>
    /// Seeded from GameRecord.time in Start, counted down by Update while the game runs, and held
    /// at zero once it runs out.
    /// </summary>
    public float Timerperlevel;
    public float Timeconsumedperlevel;
    public Text Timer;
    int levelminustank;
    /// <summary>
    /// Only recalculated while time remains, so the display keeps the last values written before
    /// the timer reached zero.
    /// </summary>
    int minutes;
    int seconds;       
    public GameObject stageclearpopup;
    public GameObject pasuepopup;
    public GameObject Gameover;
    public GameObject bullet1, bullet2, bullet3;
    public GameObject firebutton;
    /// <summary>
    /// Starts at 1, so the first bulletswap moves to the second bullet type when the mission allows
    /// it.
    /// </summary>
    int globalindexbullet = 1;
    GoogleMobileAdsImplement _refGoogleMobileAdsImplement;
    public Slider Manhealthslider;
    /// <summary>
    /// manhealth and playerhealth are integer copies of the crew and tank health; Damageplayer and
    /// DamageDueToFire decrement them and write the result into the sliders.
    /// </summary>
    public int manhealth;
    int slidervalue;
    public Slider slectedtankslider;
    public int playerhealth;
    Shaking _refshaking;
    GamePlayController _refgameplaycontroller;
    public int Rewardpersec=25;
    // Use this for initialization
    void Start()
    {
        _refgameplaycontroller = FindObjectOfType<GamePlayController>();
        firebutton = GameObject.FindGameObjectWithTag("firebutton");
        _refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();
        _refshaking = FindObjectOfType<Shaking>();
        _referenceforsoundmanager = GameObject.FindGameObjectWithTag("SoundManager")?.GetComponent<SoundManager>();
        // The initial count is total bullets minus those used; once the game runs, Update replaces
        // it with the count of the selected bullet type.
        Rmainingbullets.text = (GameRecord.Totalcomsumablebullet - GameRecord.ingamebulletconsumbed).ToString();
        Timer.text = GameRecord.time.ToString();
        Timerperlevel = GameRecord.time;
        // Both sliders and both integer copies start from the same GameRecord.Tankhealth value.
        slectedtankslider.value = GameRecord.Tankhealth;
        playerhealth = GameRecord.Tankhealth;        
        Manhealthslider.value = GameRecord.Tankhealth;
        manhealth = GameRecord.Tankhealth;        
        Debug.Log("value" + slectedtankslider.value);
    }

    // Update is called once per frame
    void Update()
    {       
        // HUD text and icons only refresh while the game has started and is not paused, over or
        // complete.
        if (GameRecord.isGameStarts && !GameRecord.isGamePause && !GameRecord.isGameOver && !GameRecord.isGameComplete)
        {           
            // Exactly one of the three bullet icons is shown for bulletinuse 1 to 3; any other
            // value leaves the icons as they were.
            if (GameRecord.bulletinuse == 1)
            {
                bullet1.SetActive(true);
                bullet2.SetActive(false);
                bullet3.SetActive(false);
            }
            else if (GameRecord.bulletinuse == 2)
            {
                bullet1.SetActive(false);
                bullet2.SetActive(true);
                bullet3.SetActive(false);
            }
            else if (GameRecord.bulletinuse == 3)
            {
                bullet1.SetActive(false);
                bullet2.SetActive(false);
                bullet3.SetActive(true);
            }

            // With 125.4 seconds left, minutes is 2 and seconds is 5, shown as 2:05.
            if (Timerperlevel <= 0)
            {
                Timerperlevel = 0;
            }
            else
            {
                Timerperlevel -= Time.deltaTime;
                minutes = (int)(Timerperlevel / 60f);
                seconds = (int)(Timerperlevel % 60f);
            }
            Timer.text = string.Format("{0:0}:{1:00}", minutes, seconds);          
            if (GameRecord.bulletinuse == 1)
            {
                Rmainingbullets.text = GameRecord.bulletcount1.ToString();
            }
            else if (GameRecord.bulletinuse == 2)
            {
                Rmainingbullets.text = GameRecord.bulletcount2.ToString();
            }
            else if (GameRecord.bulletinuse == 3)
            {
                Rmainingbullets.text = GameRecord.bulletcount3.ToString();
            }
            enemykilled_txt.text = enemyKilled + " / " + (GameRecord.Totalenemy).ToString();        //Setting the enemy killed    
        }

        // These checks sit outside the running-game guard, so they run even while paused or after
        // game over; only values above 50 and up to 100 restore the healthy colors.
        if (slectedtankslider.value <= 100 && slectedtankslider.value > 50)
        {
            slectedtankslider.fillRect.GetComponent<Image>().color = Color.green;
        }
        if (Manhealthslider.value <= 100 && Manhealthslider.value > 50)
        {
            Manhealthslider.fillRect.GetComponent<Image>().color = Color.blue;
        }

        // Once the tank slider is above 50, the burning state ends and the repeating fire damage
        // scheduled by Damageplayer is cancelled.
        if (slectedtankslider.value > 50)
        {
            largeparticalon = false;
            CancelInvoke("DamageDueToFire");
        }
    }

    public void loadtoConsumable()//on side menu button pressed.
    {
        if (!GameRecord.isGamePause)
        {
            GameObject myobj = Instantiate(Resources.Load("UIStoreCunsumable"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            // Nothing opens while paused. Assigning transform.parent keeps the world position, so
            // the local position and scale are set right after it.
            myobj.transform.parent = GameObject.Find("SideMenu").transform;
            myobj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
            myobj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        }
    }

    public void distroycurrent() {//on Consumable item Loaded.
        Destroy(this.gameObject);
    }
    /// <summary>
    /// Fires only when the selected type still has bullets: it raises GameRecord.isFired, counts
    /// the shot toward ingamebulletconsumbed, plays the fire sound and takes one from that type's
    /// count. With no bullets left, or a bulletinuse outside 1 to 3, nothing fires.
    /// </summary>
    public void Fire_Button()
    {
        if (GameRecord.bulletinuse == 1)
        {
            if (GameRecord.bulletcount1 > 0)
            {
                GameRecord.isFired = true;
                GameRecord.ingamebulletconsumbed++;
                if (_referenceforsoundmanager != null)
                {
                    _referenceforsoundmanager.Firefunc();
                }
                Debug.Log("gamebulletconsumbed " + GameRecord.ingamebulletconsumbed);
                GameRecord.bulletcount1 -= 1;
                Debug.Log("bulletcount1" + GameRecord.bulletcount1);
            }
        }
        else if (GameRecord.bulletinuse == 2)
        {
            if (GameRecord.bulletcount2 > 0)
            {
                GameRecord.isFired = true;
                GameRecord.ingamebulletconsumbed++;
                if (_referenceforsoundmanager != null)
                {
                    _referenceforsoundmanager.Firefunc();
                }
                Debug.Log("gamebulletconsumbed " + GameRecord.ingamebulletconsumbed);
                GameRecord.bulletcount2 -= 1;
            }
        }
        else if (GameRecord.bulletinuse == 3)
        {
            if (GameRecord.bulletcount3 > 0)
            {
                GameRecord.isFired = true;
                GameRecord.ingamebulletconsumbed++;
                if (_referenceforsoundmanager != null)
                {
                    _referenceforsoundmanager.Firefunc();
                }
                Debug.Log("gamebulletconsumbed " + GameRecord.ingamebulletconsumbed);
                GameRecord.bulletcount3 -= 1;
                Debug.Log("Bullet Fired 3");
            }
        }
        // The button is hidden after every press, whether a shot was fired or not, and fireactive
        // shows it again two seconds later.
        firebutton.gameObject.SetActive(false);//in uicontroller
        Invoke("fireactive", 2f);//call function after 2 secs(add firebutton)
    }


    public void stageclear()//gameplaycontroller part in finished.
    {
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.finished();
        }
        // The popup waits two seconds after the finish sound; finisheddelay checks isGameComplete,
        // so repeated stage clears show it only once.
        Invoke("finisheddelay", 2);
    }

    public void ispause()//when puase button pressed.
    {
        if (!GameRecord.isGamePause)
        {
            // The flag is set before the popup opens, so Update, ThirdpersonControl and later
            // pause presses stop acting at once; the ad only shows if the ads component was found
            // in Start.
            GameRecord.isGamePause = true;
            if (_refGoogleMobileAdsImplement != null)
            {
                _refGoogleMobileAdsImplement.UnityAds_ShowAds();
            }
            GameObject myobj = Instantiate(Resources.Load("Pause"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;//pausepopup calling
            myobj.transform.parent = GameObject.Find("Canvas").transform;
            myobj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
            myobj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        }
    }

    /// <summary>
    /// Cycles bullet types from 1 up to GameRecord.OpenedMission, which allows one, two or three
    /// types; other mission values change nothing. When the index passes the last type, it is reset
    /// to 0 and the method calls itself once, which raises it to 1. For mission 2 starting at index
    /// 1, the first press selects type 2; the second press goes to 3, resets to 0 and selects type
    /// 1.
    /// </summary>
    public void bulletswap()
    {
        if (GameRecord.OpenedMission == 1)
        {
            globalindexbullet += 1;
            if (globalindexbullet == 1)
            {
                GameRecord.bulletinuse = 1;
                Debug.Log("heel1");

            }
            else if (globalindexbullet > 1)
            {
                globalindexbullet = 0;
                bulletswap();
            }
        }
        else if (GameRecord.OpenedMission == 2)
        {
            globalindexbullet += 1;
            if (globalindexbullet == 1)
            {
                GameRecord.bulletinuse = 1;
                Debug.Log("heel1");
            }
            else if (globalindexbullet == 2)
            {
                GameRecord.bulletinuse = 2;
                Debug.Log("heel2");
            }
            else if (globalindexbullet > 2)
            {
                globalindexbullet = 0;
                bulletswap();
            }
        }
        else if (GameRecord.OpenedMission == 3)
        {
            globalindexbullet += 1;
            if (globalindexbullet == 1)
            {
                GameRecord.bulletinuse = 1;
                Debug.Log("heel1");
            }
            else if (globalindexbullet == 2)
            {
                GameRecord.bulletinuse = 2;
                Debug.Log("heel2");
            }
            else if (globalindexbullet == 3)
            {
                GameRecord.bulletinuse = 3;
                Debug.Log("M 3 B 3 S 3");
            }
            else if (globalindexbullet > 3)
            {
                globalindexbullet = 0;
                bulletswap();
            }
        }
    }

    /// <summary>
    /// Every hit shakes the camera and turns on small particles; health only drops when
    /// GameRecord.SelectedTank is below 5.
    /// </summary>
    public void Damageplayer()
    {
        _refshaking.ShakeCamera(5f, 0.05f);
        Camerashaking = true;
        smallparticalon = true;
        if (GameRecord.SelectedTank < 5)
        {
            // A heavy hit needs level minus tank to be 4, 10, 15 or 20, and the level must also be
            // a multiple of the tank. Level 8 with tank 4 gives 4, and 8 % 4 = 0, so the tank
            // loses 50 and the crew 70. Level 7 with tank 3 also gives 4, but 7 % 3 = 1, so it is
            // a light hit of 5 and 20.
            levelminustank = GameRecord.Selectedlevel - GameRecord.SelectedTank;
            if (levelminustank == 4 || levelminustank == 10 || levelminustank == 15 || levelminustank == 20)
            {
                if (GameRecord.Selectedlevel % GameRecord.SelectedTank == 0)
                {
                    playerhealth = playerhealth - 50;                    
                    slectedtankslider.value = playerhealth;
                    Debug.Log("selectedtankslidervalue" + slectedtankslider.value);
                    manhealth = manhealth - 70;
                    Manhealthslider.value = manhealth;
                    // Tank health at or below zero ends the game; the crew slider never triggers
                    // game over here.
                    if (slectedtankslider.value <= 0)
                    {
                        GameRecord.isGameOver = true;
                        Gameover.gameObject.SetActive(true);
                    }
                    else
                    {
                        // At 50 or below the tank burns. Any earlier fire timer is cancelled
                        // before a new one starts, so repeated hits never stack timers;
                        // DamageDueToFire then runs after 5 seconds and every 10 seconds after
                        // that.
                        if (slectedtankslider.value <= 50)
                        {
                            largeparticalon = true;
                            CancelInvoke("DamageDueToFire");//for stopping
                            InvokeRepeating("DamageDueToFire", 5f, 10f);
                            // Tank bar colors: 25 to 50 is yellow, and below 25 is red.
                            if (slectedtankslider.value <= 50 && slectedtankslider.value >= 25)
                            {
                                slectedtankslider.fillRect.GetComponent<Image>().color = Color.yellow;
                            }
                            else if (slectedtankslider.value < 25 && slectedtankslider.value >= 10)
                            {
                                slectedtankslider.fillRect.GetComponent<Image>().color = Color.red;
                            }
                            else if (slectedtankslider.value < 10)
                            {
                                slectedtankslider.fillRect.GetComponent<Image>().color = Color.red;
                            }
                        }
                        if (Manhealthslider.value <= 50)
                        {
                            // In this heavy branch, a crew bar between 25 and 50 turns magenta; in
                            // the other branches that band is blue.
                            if (Manhealthslider.value <= 50 && Manhealthslider.value >= 25)
                            {
                                Manhealthslider.fillRect.GetComponent<Image>().color = Color.magenta;
                            }
                            else if (Manhealthslider.value < 25 && Manhealthslider.value >= 10)
                            {
                                Manhealthslider.fillRect.GetComponent<Image>().color = Color.red;
                            }
                            else if (Manhealthslider.value < 10)
                            {
                                Manhealthslider.fillRect.GetComponent<Image>().color = Color.red;
                            }
                        }
                    }
                    // Each hit schedules its own call, and earlier calls are not cancelled: a
                    // second hit 6 seconds after the first loses its small particles after only 2
                    // seconds.
                    Invoke("smallparticaloff", 8f);
                }
                else
                {
                    playerhealth = playerhealth - 5;
                    slectedtankslider.value = playerhealth;
                    Debug.Log("selectedtankslidervalue" + slectedtankslider.value);
                    manhealth = manhealth - 20;
                    Manhealthslider.value = manhealth;
                    if (slectedtankslider.value == 0)
                    {
                        GameRecord.isGameOver = true;
                        Gameover.gameObject.SetActive(true);
                    }
                    else
                    {
                        if (slectedtankslider.value <= 50)
                        {
                            largeparticalon = true;
                            CancelInvoke("DamageDueToFire");//for stopping
                            InvokeRepeating("DamageDueToFire", 5f, 10f);
                            if (slectedtankslider.value <= 50 && slectedtankslider.value >= 25)
                            {
                                slectedtankslider.fillRect.GetComponent<Image>().color = Color.yellow;
                            }
                            else if (slectedtankslider.value < 25 && slectedtankslider.value >= 10)
                            {
                                slectedtankslider.fillRect.GetComponent<Image>().color = Color.red;
                            }
                            else if (slectedtankslider.value < 10)
                            {
                                slectedtankslider.fillRect.GetComponent<Image>().color = Color.red;
                            }
                        }
                        if (Manhealthslider.value <= 50)
                        {
                            if (Manhealthslider.value <= 50 && Manhealthslider.value >= 25)
                            {
                                Manhealthslider.fillRect.GetComponent<Image>().color = Color.blue;
                            }
                            else if (Manhealthslider.value < 25 && Manhealthslider.value >= 10)
                            {
                                Manhealthslider.fillRect.GetComponent<Image>().color = Color.red;
                            }
                            else if (Manhealthslider.value < 10)
                            {
                                Manhealthslider.fillRect.GetComponent<Image>().color = Color.red;
                            }
                        }
                    }
                    Invoke("smallparticaloff", 8f);
                }
            }
            else
            {
                // Reached when level minus tank is not one of the heavy values: a light hit of 5
                // tank and 20 crew health.
                playerhealth = playerhealth - 5;
                slectedtankslider.value = playerhealth;
                Debug.Log("selectedtankslidervalue" + slectedtankslider.value);
                manhealth = manhealth - 20;
                Manhealthslider.value = manhealth;
                if (slectedtankslider.value <= 0)
                {
                    GameRecord.isGameOver = true;
                    Gameover.gameObject.SetActive(true);
                }
                else
                {
                    if (slectedtankslider.value <= 50)
                    {
                        largeparticalon = true;
                        CancelInvoke("DamageDueToFire");//for stopping
                        InvokeRepeating("DamageDueToFire", 5f, 10f);
                        if (slectedtankslider.value <= 50 && slectedtankslider.value >= 25)
                        {
                            slectedtankslider.fillRect.GetComponent<Image>().color = Color.yellow;
                        }
                        else if (slectedtankslider.value < 25 && slectedtankslider.value >= 10)
                        {
                            slectedtankslider.fillRect.GetComponent<Image>().color = Color.red;
                        }
                        else if (slectedtankslider.value < 10)
                        {
                            slectedtankslider.fillRect.GetComponent<Image>().color = Color.red;
                        }
                    }
                    if (Manhealthslider.value <= 50)
                    {
                        if (Manhealthslider.value <= 50 && Manhealthslider.value >= 25)
                        {
                            Manhealthslider.fillRect.GetComponent<Image>().color = Color.blue;
                        }
                        else if (Manhealthslider.value < 25 && Manhealthslider.value >= 10)
                        {
                            Manhealthslider.fillRect.GetComponent<Image>().color = Color.red;
                        }
                        else if (Manhealthslider.value < 10)
                        {
                            Manhealthslider.fillRect.GetComponent<Image>().color = Color.red;
                        }
                    }
                }
                Invoke("smallparticaloff", 8f);


            }
        }
    }

    public void smallparticaloff()
    {
        smallparticalon = false;
    }
    public void largeparticaloff()
    {
        largeparticalon = false;
    }

    /// <summary>
    /// Runs from the repeating timer. While burning, it takes 1 point per tick, so tank health of
    /// 40 drops to 39 five seconds after the hit and to 38 ten seconds later. Once burning has
    /// stopped, it hides the large explosion on an istriggercalled object if one exists. Either
    /// way, tank health at or below zero ends the game.
    /// </summary>
    public void DamageDueToFire()
    {
        if (largeparticalon)
        {
            Debug.Log("decreasing your health due to fire");
            playerhealth = playerhealth - 1;
            slectedtankslider.value = playerhealth;
        }
        else if (!largeparticalon)
        {
            if (FindObjectOfType<istriggercalled>())
            {
                FindObjectOfType<istriggercalled>().largeexplosion.SetActive(false);
                Debug.Log("largeparticaloff");
            }
        }
        if (slectedtankslider.value <= 0)
        {
            GameRecord.isGameOver = true;
            Gameover.gameObject.SetActive(true);
        }
        else
        {           
            return;
        }
    }

    /// <summary>
    /// Invoked by name from Fire_Button, so renaming it breaks the re-enable without any compile
    /// error.
    /// </summary>
    void fireactive()//defined above
    {
        firebutton.gameObject.SetActive(true);
    }
    /// <summary>
    /// Shows the game over panel without setting GameRecord.isGameOver.
    /// </summary>
    public void Tankhalth()
    {
        //callingfromGameplay
        Gameover.gameObject.SetActive(true);
    }

    /// <summary>
    /// Returns at once if the game is already complete, so the flag and popup are only set by the
    /// first delayed call.
    /// </summary>
    public void finisheddelay()//after delay method of stage clear
    {
        if (GameRecord.isGameComplete)
        { 
            return;
        }
        else if (GameRecord.isGameComplete == false)
        { 
            GameRecord.isGameComplete = true;
            Debug.Log("opened level" + GameRecord.Openedlevel);
            Debug.Log("stage cleared");
            stageclearpopup.gameObject.SetActive(true);
        }  
    }
}
