/*
 * Runs an ammunition shop page for three ammunition types. Button handlers change three per-type
 * quantities in steps of three. Each frame, Update redraws the quantities, the per-type subtotals,
 * the grand total and the total quantity from those quantities. purchased then commits the order
 * to GameRecord using the totals that Update last computed. Which type rows appear depends on
 * GameRecord.Openedlevel compared with LevelsPerMission.
 */
using UnityEngine;
using UnityEngine.UI;

public class bulletssellandpurchase : MonoBehaviour {

    public GameObject popup;
    public GameObject popup2;

    private int counter1 = 0;
    public Text totalbullets1;
    private int totalbulletvalue1;

    private int counter2 = 0;
    public Text totalbullets2;
    private int totalbulletvalue2;

    private int counter3 = 0;
    public Text totalbullets3;
    private int totalbulletvalue3;

    public Text totalbulletpricetext;
    private int totalpurchasepricevalue;

    private int bullet1quantitypricevalue;
    public Text bullet1quantitypricetext;

    private int bullet2quantitypricevalue;
    public Text bullet2quantitypricetext;

    private int bullet3quantitypricevalue;
    public Text bullet3quantitypricetext;

    private SoundManager _refsoundmanager;
    public Text Totalbulletscount;
    public int totalbulletscount;

    public GameObject bullet1;
    public GameObject bullet2;
    public GameObject bullet3;

    private GoogleMobileAdsImplement _refGoogleMobileAdsImplement;

    // Use this for initialization
    void Start () 
	{
        _refsoundmanager = GameObject.FindGameObjectWithTag("SoundManager")?.GetComponent<SoundManager>();

        _refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();

        // Row one appears while Openedlevel is at most LevelsPerMission, and rows two and three
        // appear from the first level of the second and third missions. Example with
        // LevelsPerMission 5: Openedlevel 3 shows row one, 6 shows row two, and 11 shows rows two
        // and three. Rows are only switched on here, never off.
        if (GameRecord.Openedlevel <= GameRecord.LevelsPerMission)
        {
            bullet1.gameObject.SetActive(true);
        }
        if (GameRecord.Openedlevel >= GameRecord.LevelsPerMission + 1)
        {
            bullet2.gameObject.SetActive(true);
        }
        if (GameRecord.Openedlevel >= (GameRecord.LevelsPerMission*2) + 1)
        {
            bullet3.gameObject.SetActive(true);
        }

        // Each ammunition type has its own unit price.
        totalbulletvalue1 = GameRecord.bulletprice1;
		totalbulletvalue2 = GameRecord.bulletprice2;
		totalbulletvalue3 = GameRecord.bulletprice3;
      

    }

    void Update()
    {

        totalbullets1.text = counter1.ToString();

        totalbullets2.text = counter2.ToString();

        totalbullets3.text = counter3.ToString();

        // Each subtotal is quantity times unit price. Example: counter1 at 6 with a unit price of
        // 10 shows 60.
        bullet1quantitypricevalue = (counter1 * totalbulletvalue1);
        bullet1quantitypricetext.text = bullet1quantitypricevalue.ToString();

        bullet2quantitypricevalue = (counter2 * totalbulletvalue2);
        bullet2quantitypricetext.text = bullet2quantitypricevalue.ToString();

        bullet3quantitypricevalue = (counter3 * totalbulletvalue3);
        bullet3quantitypricetext.text = bullet3quantitypricevalue.ToString();

        // The grand total repeats the three products directly, so it always equals the sum of the
        // three subtotals shown.
        totalpurchasepricevalue = (counter1 * totalbulletvalue1) + (counter2 * totalbulletvalue2) + (counter3 * totalbulletvalue3);
        totalbulletpricetext.text = totalpurchasepricevalue.ToString();

        // This public sum is the value that purchased checks against the 300-round limit.
        totalbulletscount = counter1 + counter2 + counter3;
        Totalbulletscount.text = totalbulletscount.ToString();

    }


    public void addition1()
    {


        if (_refsoundmanager != null)
        {
            _refsoundmanager.bulletcashing();
        }

        // Quantities change only in steps of three.
        counter1 = counter1 + 3;

    }

    public void sub1()
    {



        if (_refsoundmanager != null)
        {
            _refsoundmanager.bulletcashing();
        }
        // Each quantity starts at zero and changes by three or is reset to zero, so it is always a
        // multiple of three. A nonzero value is therefore at least three, and this subtraction
        // never makes it negative.
        if (counter1 != 0)
        {
            counter1 = counter1 - 3;

        }



    }

    public void addition2()
    {


        if (_refsoundmanager != null)
        {
            _refsoundmanager.bulletcashing();
        }

        counter2 = counter2 + 3;



    }

    public void sub2()
    {



        if (_refsoundmanager != null)
        {
            _refsoundmanager.bulletcashing();
        }
        if (counter2 != 0)
        {
            counter2 = counter2 - 3;

        }



    }

    public void addition3()
    {


        if (_refsoundmanager != null)
        {
            _refsoundmanager.bulletcashing();
        }

        counter3 = counter3 + 3;


    }

    public void sub3()
    {



        if (_refsoundmanager != null)
        {
            _refsoundmanager.bulletcashing();
        }
        if (counter3 != 0)
        {
            counter3 = counter3 - 3;

        }



    }


    public void purchased()
    {

        // The interstitial ad and the purchase sound play on every press, whether or not the order
        // goes through.
        if(_refGoogleMobileAdsImplement!=null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }


        if (_refsoundmanager != null)
        {
            _refsoundmanager.purchased();
        }


        // An order over 300 rounds in total opens popup2. Within the limit, an order costing more
        // than the player's silver coins opens popup. Otherwise the cost is deducted, each
        // quantity is added to its stock and to the consumable total, and the quantities are
        // reset. Example: a 9-round order totalling 90 with 100 coins leaves 10 coins.
        if (totalbulletscount <= 300)
        {
            if (totalpurchasepricevalue <= GameRecord.silverCoins)
            {
                GameRecord.silverCoins -= totalpurchasepricevalue;

                GameRecord.bulletcount1 = GameRecord.bulletcount1 + counter1;
                GameRecord.bulletcount2 = GameRecord.bulletcount2 + counter2;
                GameRecord.bulletcount3 = GameRecord.bulletcount3 + counter3;
                GameRecord.Totalcomsumablebullet = GameRecord.Totalcomsumablebullet + totalbulletscount;
                Debug.Log("totalbullets" + GameRecord.Totalcomsumablebullet);
                reset();
            }
            else
            {
                popup.gameObject.SetActive(true);
            }

        }
        else
        {

            popup2.gameObject.SetActive(true);
        }



    }
    
    /// <summary>
    /// Only the quantities are zeroed. The texts and totals follow on the next Update.
    /// </summary>
    public void reset()
    {

        counter1 = 0;
        counter2 = 0;
        counter3 = 0;
    }
    
	
}
