/*
 * Shows the free-coins button only while a Unity Ads rewarded video is ready, checking every
 * frame. A press asks the GoogleMobileAdsImplement found at Start to show that ad.
 */
using UnityEngine;

public class GetFreeCoinsBtn : MonoBehaviour {

	public GameObject _freeCoinsBtn;

	private GoogleMobileAdsImplement _refGoogleMobileAdsImplement;

	// Use this for initialization
	void Start () {
		
		_refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();
	}

	// Update is called once per frame
	void Update () {

		if(UnityEngine.Advertisements.Advertisement.IsReady("rewardedVideo"))
		{
			_freeCoinsBtn.SetActive(true);

		}
		else
		{
			_freeCoinsBtn.SetActive(false);

		}

		
	}

	public void Btn_GetFreeCoins()
	{
		if(_refGoogleMobileAdsImplement!=null)
		{
			_refGoogleMobileAdsImplement.UnityAds_ShowRewardedAd();
		}
	}
}
