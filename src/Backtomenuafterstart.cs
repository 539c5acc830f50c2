/*
 * Returns from this screen to the main menu. On a button press it plays a click sound and shows an
 * interstitial ad when that component exists. It then builds the MainMenu prefab from Resources
 * under the Canvas, re-shows the optional main image and destroys its own object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Backtomenuafterstart : MonoBehaviour {
    public GameObject mainimage;
    private GoogleMobileAdsImplement _refGoogleMobileAdsImplement;
    SoundManager _referenceforsoundmanager;
    void Start () {
        _referenceforsoundmanager =GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<SoundManager>();
         _refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement> ();
      
    }
		
    // Update is called once per frame
    void Update () {
		
    }
    public void Cunsumableprivious()
    {
        if (_referenceforsoundmanager != null) {

            _referenceforsoundmanager.OnButtonClick ();
        }
        if (_refGoogleMobileAdsImplement != null) {

            _refGoogleMobileAdsImplement.ShowInterstitial ();
        }
        GameObject mainmenu = Instantiate (Resources.Load ("MainMenu"), new Vector3(0,0,0), Quaternion.Euler (0, 0, 0)) as GameObject;
        // The parent is set before positioning, so the local position and scale below are relative
        // to the Canvas.
        mainmenu.transform.parent = GameObject.Find ("Canvas").transform;
        mainmenu.GetComponent<RectTransform> ().localPosition = new Vector3 (1F, 1F, 1F);
        mainmenu.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
        if (mainimage != null) {
            mainimage.gameObject.SetActive (true);
        }
        Destroy (this.gameObject);
    }
	
}
