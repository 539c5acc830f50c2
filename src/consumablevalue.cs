/*
 * Runs a consumable shop page for three items, with unit prices read from GameRecord. Button
 * handlers add one unit at a time. Each frame, Update redraws the quantities, the subtotals and
 * the total from those quantities. purchase then charges silver coins and adds the quantities to
 * GameRecord's stock counts.
 */
using UnityEngine;
using UnityEngine.UI;

public class consumablevalue : MonoBehaviour {



    public GameObject popup;


    public Text counttext1;
    private int counter1=0;

    public Text counttext2;
    private int counter2 = 0;


    public Text counttext3;
    private int counter3 = 0;

    
    public Text firepricetext;
    private int firepricevalue;

    public Text repairingpricetext;
    private int repairingpricevalue;
  
    public Text medicalpricetext;
    private int medicalpricevalue;

    public Text totalpaymenttext;
    private int totalpaymentvalue;

    public Text firequantitypricetext;
    private int firequantitypricevalue;

    public Text repairingquantitypricetext;
    private int repairingquantitypricevalue;

    public Text medicalquantitypricetext;
    private int medicalquantitypricevalue;
    private GoogleMobileAdsImplement _refGoogleMobileAdsImplement;

    private SoundManager _refsoundmanager;

	// Use this for initialization
	void Start ()
	{
        _refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();

        _refsoundmanager = GameObject.FindGameObjectWithTag("SoundManager")?.GetComponent<SoundManager>();

        // Prices are read only once, at Start. A later change to the GameRecord prices is not
        // shown until this page starts again.
        firepricetext.text = GameRecord.fireexp.ToString();
        firepricevalue = GameRecord.fireexp;

        repairingpricetext.text = GameRecord.Repairing.ToString();
        repairingpricevalue = GameRecord.Repairing;

        medicalpricetext.text = GameRecord.Medicalprice.ToString();
        medicalpricevalue = GameRecord.Medicalprice;




    }
	
	void Update ()
	{

        counttext1.text = counter1.ToString();

        counttext2.text = counter2.ToString();

        counttext3.text = counter3.ToString();

        firequantitypricevalue = (counter1 * firepricevalue);
        firequantitypricetext.text = firequantitypricevalue.ToString();

        repairingquantitypricevalue = (counter2 * repairingpricevalue);
        repairingquantitypricetext.text = repairingquantitypricevalue.ToString();

        medicalquantitypricevalue = (counter3 * medicalpricevalue);
        medicalquantitypricetext.text = medicalquantitypricevalue.ToString();


        // Example: 2 of the first item at 50 plus 1 of the third item at 30 gives a total of 130.
        totalpaymentvalue = (counter1 * firepricevalue) + (counter2 * repairingpricevalue) + (counter3 * medicalpricevalue);
        totalpaymenttext.text = totalpaymentvalue.ToString();


        // In the Windows editor only, holding the A key clears every saved PlayerPrefs value while
        // this page is open.
        if(Application.platform == RuntimePlatform.WindowsEditor && Input.GetKey(KeyCode.A))
        {
            PlayerPrefs.DeleteAll();
        }

    }

    public void firepurchase()
    {
        // There is no cap and no way to lower a quantity. Quantities return to zero only through
        // reset.
        counter1++;
    }

    public void repairingpurchase()
    {
        counter2++;
    }

    public void medicalpurchase()
    {
        counter3++;
    }


    public void purchase()
    {


        // The interstitial ad and the purchase sound play on every press, even when the player
        // cannot afford the order.
        if(_refGoogleMobileAdsImplement!=null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        if (_refsoundmanager != null)
        {
            _refsoundmanager.purchased();
        }
        // Spending exactly all coins is allowed. counter2 feeds repairingcount and counter3 feeds
        // medicalcount, matching the order of the price rows. If the purchase fails, the popup is
        // shown and the quantities are kept.
        if (GameRecord.silverCoins >= totalpaymentvalue)
        {

            GameRecord.silverCoins -= totalpaymentvalue;
            GameRecord.firecount += counter1;
            GameRecord.medicalcount += counter3;
            GameRecord.repairingcount += counter2;
            reset();
        }
        else
        {
            popup.gameObject.SetActive(true);
        }

       

    }

    public void reset()
    {
        counter1 = 0;
        counter2 = 0;
        counter3 = 0;


    }
}
