/*
 * Drives a tank browsing panel. A private index from 1 to 5 picks the tank whose stats fill four
 * sliders, their text labels and the price label, and the forward and backward buttons step that
 * index and rewrite the widgets. Every frame, Update shows the selection marker when the browsed
 * tank equals the static GameRecord.SelectedTank, and shows the buy button only for tanks 2 to 5
 * that are not yet purchased. Buying takes the price from GameRecord.goldCoins and sets that
 * tank's purchase flag, or opens the top-up popup when coins are short. Stepping also writes
 * GameRecord.TankSpeed and Tankhealth, so those statics follow the tank shown last, whether or not
 * it was selected or bought.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fortankselection : MonoBehaviour {

	private SoundManager _referenceforsoundmanager;
    public GameObject popup;
    public GameObject rightbutton;
    public GameObject leftbutton;
    public GameObject mainimage;
	public Slider protection_Slider;
	public Slider speed_Slider;
	public Slider shoot_Slider;
    public Slider fire_Slider;
	public Text protection_Slider_text;
	public Text speed_Slider_text;
	public Text shoot_Slider_text;
    public Text fire_Slider_text;
    public Text tankprice_text;

    public GameObject buybutton;
    /// <summary>
    /// Copies index after every arrow press and is the value Tankselected stores. It starts at 1 to
    /// match the tank that Start shows first.
    /// </summary>
    private int browsedtank = 1;
    /// <summary>
    /// Base stat for each tank. Every slider and label value is this base plus a fixed offset: for
    /// example, Tank3 = 60 gives a speed of 75 and a shoot value of 72.
    /// </summary>
    private int Tank1 =50;
    private int Tank2 = 55;
    /// <summary>
    /// Has no initializer, so unless it is set in the Inspector the first tank's price label reads
    /// 0. TankBuy never charges this price.
    /// </summary>
    public int price1;
    /// <summary>
    /// Public prices are serialized, so values set in the Inspector replace these initializers.
    /// </summary>
    public int price2 = 4000;
    private int Tank3 = 60;
    public int price3 = 12000;
    private int Tank4 = 62;
    public int price4 = 25000;
    private int Tank5 = 67;
    public int price5 = 55000;
    /// <summary>
    /// The tank currently shown, kept within 1..5 by the arrow buttons. Every branch in Update and
    /// TankBuy keys on it.
    /// </summary>
    private int index = 1;

    private GoogleMobileAdsImplement _refGoogleMobileAdsImplement;
    /// <summary>
    /// Marker object that Update shows only while the browsed tank matches GameRecord.SelectedTank.
    /// </summary>
    public GameObject SelectedTank;


    // Use this for initialization
    void Start () {
        
        // Hidden at first; Update turns it on again in the first frame if tank 1 is the stored
        // selection.
        SelectedTank.gameObject.SetActive(false);
        // The tagged image is handed to any Backtomenuafterstart and screenhandler in the scene
        // and then hidden. If no object has the tag, none of this happens.
        mainimage = GameObject.FindWithTag("mainimage");

        if (mainimage != null)
        {
            if (FindObjectOfType<Backtomenuafterstart>())
            {
                FindObjectOfType<Backtomenuafterstart>().mainimage = mainimage;
            }
            if (FindObjectOfType<screenhandler>())
            {
                FindObjectOfType<screenhandler>().mainimage = mainimage;
            }
            mainimage.gameObject.SetActive(false);
        }

        // Either reference may be null, which is why TankBuy and the button handlers check before
        // each use.
        _refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();
        _referenceforsoundmanager = GameObject.FindGameObjectWithTag("SoundManager")?.GetComponent<SoundManager>();
      
        // index still holds its initial 1 here, so this block fills the widgets for tank 1. From
        // base 50 the sliders read 70, 65, 62 and 64, and the protection label uses offset 10, so
        // it reads 60.
        if (index == 1)
        {
            protection_Slider.value = Tank1 + 20;
            speed_Slider.value = Tank1 + 15;
            shoot_Slider.value = Tank1 + 12;
            fire_Slider.value = Tank1 + 14;
            protection_Slider_text.text = (Tank1 + 10).ToString();
            speed_Slider_text.text = (Tank1 + 15).ToString();
            shoot_Slider_text.text = (Tank1 + 12).ToString();
            fire_Slider_text.text =(Tank1 + 14).ToString();
            tankprice_text.text = price1.ToString();
            // TankSpeed takes the displayed speed, 65 for tank 1, and health is reset to 100.
            GameRecord.TankSpeed = Tank1 + 15;
            GameRecord.Tankhealth =100;
        }
      
    }


	// Update is called once per frame
	void Update () {

        // Because this runs every frame, the marker and buy button follow any change made by
        // Tankselected, TankBuy or the arrows on the next frame, with no extra calls.
        if (index == GameRecord.SelectedTank)
        {

            SelectedTank.gameObject.SetActive(true);

        }
        else 
        {

            SelectedTank.gameObject.SetActive(false);
        }

        if (index == 1)
        {

            // Tank 1 never shows a buy button.
            buybutton.gameObject.SetActive(false);
        }

        else if (index == 2)
        {

            // When tankpurchased2 is 1, the button is switched on and then off again within the
            // same frame, and only the final state is rendered.
            buybutton.gameObject.SetActive(true);

            if (GameRecord.tankpurchased2 == 1)
            {

                buybutton.gameObject.SetActive(false);

            }


        }
        else if (index == 3)
        {

            buybutton.gameObject.SetActive(true);
            if (GameRecord.tankpurchased3 == 1)
            {

                buybutton.gameObject.SetActive(false);

            }


        }
        else if (index == 4)
        {

            buybutton.gameObject.SetActive(true);

            if (GameRecord.tankpurchased4 == 1)
            {
                buybutton.gameObject.SetActive(false);

            }

        }
        else if (index == 5)
        {

            buybutton.gameObject.SetActive(true);

            if (GameRecord.tankpurchased5 == 1)
            {

                buybutton.gameObject.SetActive(false);

            }


        }
    }


    /// <summary>
    /// Writes the browsed tank number (through browsedtank) into the static
    /// GameRecord.SelectedTank, which the marker check in Update compares against.
    /// </summary>
    public void Tankselected()
    {
        GameRecord.SelectedTank = browsedtank;
        Debug.Log("selectedtank " + GameRecord.SelectedTank);

    }
    /// <summary>
    /// Every press first requests an interstitial and plays the click sound, whether or not a
    /// purchase follows.
    /// </summary>
    public void TankBuy()
    {
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.OnButtonClick();
        }


        // A purchase needs goldCoins to be at least the price. With 4000 coins and price2 = 4000,
        // tank 2 is bought and the balance drops to 0. With 3999 coins the popup opens and nothing
        // changes.
        if (index == 2)
        {
            if (GameRecord.goldCoins >= price2)
            {
                GameRecord.goldCoins -= price2;
                GameRecord.tankpurchased2 = 1;
                // tankbuy records the last tank bought. The flag set just above is what hides the
                // buy button in Update.
                GameRecord.tankbuy = 2;
               
            }
            else
            {
                popup.gameObject.SetActive(true);
            }



        }
        else if (index == 3)
        {
            if (GameRecord.goldCoins >= price3)
            {
                GameRecord.goldCoins -= price3;
                GameRecord.tankpurchased3 = 1;
                GameRecord.tankbuy = 3;
             

            }
            else
            {
                popup.gameObject.SetActive(true);
            }
           


        }

        else if (index == 4)
        {
            if (GameRecord.goldCoins >= price4)
            {
                GameRecord.goldCoins -= price4;
                GameRecord.tankpurchased4 = 1;
                GameRecord.tankbuy = 4;


            }
            else
            {
                popup.gameObject.SetActive(true);
            }
           
        }
        else if (index == 5)
        {
            if (GameRecord.goldCoins >= price5)
            {
                GameRecord.goldCoins -= price5;
                GameRecord.tankpurchased5 = 1;
                GameRecord.tankbuy = 5;
            }
            else
            {
                popup.gameObject.SetActive(true);
            }
            
        }
        else
        {
            // Reached when index is 1, which has no price branch, and opens the same popup.
            popup.gameObject.SetActive(true);

        } 
    



    }

    public void Back_Button()
    {
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.OnButtonClick();
        }

        // Deactivates the panel rather than destroying it, so index and browsedtank keep their
        // values if it is shown again. Start does not run a second time for the same component.
        transform.gameObject.SetActive(false);

    }


    /// <summary>
    /// Moves to the next tank and stops at 5; a press at 5 only plays the click sound.
    /// </summary>
    public void Forward_Button()
    {
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.OnButtonClick();
        }

        if (index < GameRecord.totaltanks)

        {
            index++;


            if (index == 1)
            {
                protection_Slider.value = Tank1;
                speed_Slider.value = Tank1 + 15;
                shoot_Slider.value = Tank1 + 12;
                fire_Slider.value = Tank1 + 14;
                protection_Slider_text.text = (Tank1 + 10).ToString();
                speed_Slider_text.text = (Tank1 + 15).ToString();
                shoot_Slider_text.text = (Tank1 + 12).ToString();
                fire_Slider_text.text = (Tank1 + 14).ToString();
                tankprice_text.text = price1.ToString();
                GameRecord.TankSpeed = Tank1 + 15;
                GameRecord.Tankhealth = 100;
                browsedtank = index;

            }

            else if (index == 2)
            {
                protection_Slider.value = Tank2 + 20;
                speed_Slider.value = Tank2 + 15;
                shoot_Slider.value = Tank2 + 12;
                fire_Slider.value = Tank2 + 14;
                protection_Slider_text.text = (Tank2 + 10).ToString();
                speed_Slider_text.text = (Tank2 + 15).ToString();
                shoot_Slider_text.text = (Tank2 + 12).ToString();
                fire_Slider_text.text = (Tank2 + 14).ToString();
                tankprice_text.text = price2.ToString();
                // Like every tank, tank 2 stores its displayed speed, base plus 15, as TankSpeed.
                GameRecord.TankSpeed = Tank2 + 15;
                GameRecord.Tankhealth = 100;
                // browsedtank follows index, so Tankselected stores the tank now on screen.
                browsedtank = index;
            }
            else if (index == 3)
            {
                protection_Slider.value = Tank3 + 20;
                speed_Slider.value = Tank3 + 15;
                shoot_Slider.value = Tank3 + 12;
                fire_Slider.value = Tank3 + 14;
                protection_Slider_text.text = (Tank3 + 10).ToString();
                speed_Slider_text.text = (Tank3 + 15).ToString();
                shoot_Slider_text.text = (Tank3 + 12).ToString();
                fire_Slider_text.text = (Tank3 + 14).ToString();
                tankprice_text.text = price3.ToString();
                // For tank 3 (base 60), the sliders become 80, 75, 72 and 74, the protection label
                // reads 70, and TankSpeed becomes 75.
                GameRecord.TankSpeed = Tank3 + 15;
                GameRecord.Tankhealth = 100;
                browsedtank = index;
            }
            else if (index == 4)
            {
                protection_Slider.value = Tank4 + 20;
                speed_Slider.value = Tank4 + 15;
                shoot_Slider.value = Tank4 + 12;
                fire_Slider.value = Tank4 + 14;
                protection_Slider_text.text = (Tank4 + 10).ToString();
                speed_Slider_text.text = (Tank4 + 15).ToString();
                shoot_Slider_text.text = (Tank4 + 12).ToString();
                fire_Slider_text.text = (Tank4 + 14).ToString();
                tankprice_text.text = price4.ToString();
                GameRecord.TankSpeed = Tank4 + 15;
                GameRecord.Tankhealth = 100;
                browsedtank = index;
            }
            else if (index == 5)
            {
                protection_Slider.value = Tank5 + 20;
                speed_Slider.value = Tank5 + 15;
                shoot_Slider.value = Tank5 + 12;
                fire_Slider.value = Tank5 + 14;
                protection_Slider_text.text = (Tank5 + 10).ToString();
                speed_Slider_text.text = (Tank5 + 15).ToString();
                shoot_Slider_text.text = (Tank5 + 12).ToString();
                fire_Slider_text.text = (Tank5 + 14).ToString();
                tankprice_text.text = price5.ToString();
                GameRecord.TankSpeed = Tank5 + 15;
                GameRecord.Tankhealth = 100;
                browsedtank = index;
            }

        }

    }

    /// <summary>
    /// Steps down to tank 1 and repeats, tank by tank, the same widget updates as Forward_Button.
    /// </summary>
    public void backward_Button()
    {
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.OnButtonClick();
        }

        // At the lower bound, index is clamped back to 1 and no widgets change.
        if (index <= 1)
        {
            Debug.Log("Index" + index);
            index = 1;

        }
        else
        {
            index--;


            // Each tank's stat offsets are written separately here, in Forward_Button and, for
            // tank 1, in Start. A change to one tank's stats has to be made in every copy.
            if (index == 1)
            {
                protection_Slider.value = Tank1 + 20;
                speed_Slider.value = Tank1 + 15;
                shoot_Slider.value = Tank1 + 12;
                fire_Slider.value = Tank1 + 14;
                protection_Slider_text.text = (Tank1 + 10).ToString();
                speed_Slider_text.text = (Tank1 + 15).ToString();
                shoot_Slider_text.text = (Tank1 + 12).ToString();
                fire_Slider_text.text = (Tank1 + 14).ToString();
                tankprice_text.text = price1.ToString();
                GameRecord.TankSpeed = Tank1 + 15;
                GameRecord.Tankhealth = 100;
                browsedtank = index;
            }
            else if (index == 2)
            {
                protection_Slider.value = Tank2 + 20;
                speed_Slider.value = Tank2 + 15;
                shoot_Slider.value = Tank2 + 12;
                fire_Slider.value = Tank2 + 14;
                protection_Slider_text.text = (Tank2 + 10).ToString();
                speed_Slider_text.text = (Tank2 + 15).ToString();
                shoot_Slider_text.text = (Tank2 + 12).ToString();
                fire_Slider_text.text = (Tank2 + 14).ToString();
                tankprice_text.text = price2.ToString();
                GameRecord.TankSpeed = Tank2 + 15;
                GameRecord.Tankhealth = 100;
                browsedtank = index;
            }
            else if (index == 3)
            {
                protection_Slider.value = Tank3 + 20;
                speed_Slider.value = Tank3 + 15;
                shoot_Slider.value = Tank3 + 12;
                fire_Slider.value = Tank3 + 14;
                protection_Slider_text.text = (Tank3 + 10).ToString();
                speed_Slider_text.text = (Tank3 + 15).ToString();
                shoot_Slider_text.text = (Tank3 + 12).ToString();
                fire_Slider_text.text = (Tank3 + 14).ToString();
                tankprice_text.text = price3.ToString();
                GameRecord.TankSpeed = Tank3 + 15;
                GameRecord.Tankhealth = 100;
                browsedtank = index;
            }
            else if (index == 4)
            {
                protection_Slider.value = Tank4 + 20;
                speed_Slider.value = Tank4 + 15;
                shoot_Slider.value = Tank4 + 12;
                fire_Slider.value = Tank4 + 14;
                protection_Slider_text.text = (Tank4 + 10).ToString();
                speed_Slider_text.text = (Tank4 + 15).ToString();
                shoot_Slider_text.text = (Tank4 + 12).ToString();
                fire_Slider_text.text = (Tank4 + 14).ToString();
                tankprice_text.text = price4.ToString();
                GameRecord.TankSpeed = Tank4 + 15;
                GameRecord.Tankhealth = 100;
                browsedtank = index;
            }
            else if (index == 5)
            {
                protection_Slider.value = Tank5 + 20;
                speed_Slider.value = Tank5 + 15;
                shoot_Slider.value = Tank5 + 12;
                fire_Slider.value = Tank5 + 14;
                protection_Slider_text.text = (Tank5 + 10).ToString();
                speed_Slider_text.text = (Tank5 + 15).ToString();
                shoot_Slider_text.text = (Tank5 + 12).ToString();
                fire_Slider_text.text = (Tank5 + 14).ToString();
                tankprice_text.text = price5.ToString();
                GameRecord.TankSpeed = Tank5 + 15;
                GameRecord.Tankhealth = 100;
                browsedtank = index;
            }

        }

    }
}
