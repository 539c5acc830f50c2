using UnityEngine;

/// <summary>
/// Finds the GoogleMobileAdsImplement at start. The reference is not used elsewhere in this class.
/// </summary>
public class getCoinsButtonsActiveDeactive : MonoBehaviour {



    private GoogleMobileAdsImplement _refGoogleMobileAdsImplement;

    // Use this for initialization
    void Start () {

        _refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
