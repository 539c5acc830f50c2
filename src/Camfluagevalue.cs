/*
 * Lets the player preview and buy one of six camouflage skins with silver coins. Start copies each
 * price from GameRecord into a label and a private field. A camNpurchase button records the chosen
 * skin in index and applies its textures through textureswap. purchased then charges that price,
 * or opens the popup when coins fall short. Because index is shared state, purchased acts on
 * whichever skin was picked last and does nothing before any pick; cross hides the popup and its
 * close button.
 */
using UnityEngine;
using UnityEngine.UI;

public class Camfluagevalue : MonoBehaviour {
    public GameObject popup;
    public GameObject cross1;
    /// <summary>
    /// Selected skin, 1 to 6; it stays 0 until a camNpurchase method runs.
    /// </summary>
    int index;
    /// <summary>
    /// Coin balance to write back; purchased seeds it with the current balance, so any branch that
    /// does not charge leaves coins unchanged.
    /// </summary>
    int balance;
    public Text cam1;
    int cam1value;
    public Text cam2;
    int cam2value;
    public Text cam3;
    int cam3value;
    public Text cam4;
    int cam4value;
    public Text cam5;
    int cam5value;
    public Text cam6;
    int cam6value;
    textureswap _referencetextureswap;

    // Use this for initialization
    void Start () {
        // May find none; the purchase methods then only record the index.
        _referencetextureswap = FindObjectOfType<textureswap>();
        cam1.text = GameRecord.cam1value.ToString ();
        // Prices are read only once here, so later changes to GameRecord are not seen by this
        // screen.
        cam1value = GameRecord.cam1value;
        cam2.text = GameRecord.cam2value.ToString();
        cam2value = GameRecord.cam2value;
        cam3.text = GameRecord.cam3value.ToString();
        cam3value = GameRecord.cam3value;
        cam4.text = GameRecord.cam4value.ToString();
        cam4value = GameRecord.cam4value;
        cam5.text = GameRecord.cam5value.ToString();
        cam5value = GameRecord.cam5value;
        cam6.text = GameRecord.cam6value.ToString();
        cam6value = GameRecord.cam6value;
    }
	
    // Update is called once per frame
    void Update () {
		
    }

    public void cam1purchase()
    {
        // Previewing applies the skin at once; payment happens separately in purchased.
        index = 1;
        if (_referencetextureswap != null)
        {
            _referencetextureswap.SetTextures(index);
        }
    }
    public void cam2purchase()
    {
        index = 2;
        if (_referencetextureswap != null)
        {
            _referencetextureswap.SetTextures(index);
        }
    } 
    public void cam3purchase()
    {
        index = 3;
        if (_referencetextureswap != null)
        {
            _referencetextureswap.SetTextures(index);
        }
    }
    public void cam4purchase()
    {
        index = 4;
        if (_referencetextureswap != null)
        {
            _referencetextureswap.SetTextures(index);
        }
    }
    public void cam5purchase()
    {
        index = 5;
        if (_referencetextureswap != null)
        {
            _referencetextureswap.SetTextures(index);
        }
    }
    public void cam6purchase()
    {
        index = 6;
        if (_referencetextureswap != null)
        {
            _referencetextureswap.SetTextures(index);
        }
    }
    public void purchased()
    {
        // Example: 500 coins with index still 0 matches no branch, so 500 is written back
        // unchanged.
        balance = GameRecord.silverCoins;
        if (index == 1)
        {
            Debug.Log("minu");
            // An equal balance is enough: 300 coins buy a 300 skin and leave 0.
            if (cam1value <= GameRecord.silverCoins)
            {
                Debug.Log("befor" + GameRecord.silverCoins);
                // Example: 500 coins and a 300 price leave balance at 200.
                balance = GameRecord.silverCoins - cam1value;
                Debug.Log(GameRecord.silverCoins);
            }
            else
            {
                // The stored balance is not touched here; balance still holds it.
                popup.gameObject.SetActive(true);
            }
        }
        else if(index==2)
        {
            Debug.Log("minu");
            if (cam2value <= GameRecord.silverCoins)
            {
                Debug.Log("befor" + GameRecord.silverCoins);
                balance = GameRecord.silverCoins - cam2value;
                Debug.Log(GameRecord.silverCoins);
            }
            else
            {
                popup.gameObject.SetActive(true);
            }  
    }
        else if (index == 3)
        {
            Debug.Log("minu");
            if (cam3value <= GameRecord.silverCoins)
            {
                Debug.Log("befor" + GameRecord.silverCoins);
                balance = GameRecord.silverCoins - cam3value;
                Debug.Log(GameRecord.silverCoins);
            }
            else
            {
                popup.gameObject.SetActive(true);
            }
        }
        else if (index == 4)
        {
            Debug.Log("minu");
            if (cam4value <= GameRecord.silverCoins)
            {
                Debug.Log("befor" + GameRecord.silverCoins);
                balance = GameRecord.silverCoins - cam4value;
                Debug.Log(GameRecord.silverCoins);
            }
            else
            {
                popup.gameObject.SetActive(true);
            }
        }
        else if (index ==5)
        {
            Debug.Log("minu");
            if (cam5value <= GameRecord.silverCoins)
            {
                Debug.Log("befor" + GameRecord.silverCoins);
                balance = GameRecord.silverCoins - cam5value;
                Debug.Log(GameRecord.silverCoins);
            }
            else
            {
                popup.gameObject.SetActive(true);
            }
        }
        else if  (index == 6)
        {
            Debug.Log("minu");
            if (cam6value <= GameRecord.silverCoins)
            {
                Debug.Log("befor" + GameRecord.silverCoins);
                balance = GameRecord.silverCoins - cam6value;
                Debug.Log(GameRecord.silverCoins);
            }
            else
            {
                popup.gameObject.SetActive(true);
            }
        }
       
        // Single write of the new balance after whichever branch ran.
        GameRecord.silverCoins=balance;
    }
    public void cross()
    {
        // Closes the shortage popup and hides cross1 along with it.
        popup.gameObject.SetActive(false);
        cross1.gameObject.SetActive(false);
    }
}
