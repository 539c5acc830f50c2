/*
 * Shows the game's ads. Start requests an interstitial and initialises the video-ad service.
 * ShowInterstitial shows a loaded interstitial and requests the next one, UnityAds_ShowAds shows a
 * video when one is ready, and a finished rewarded video adds freeCoins to the silver coins.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

public class GoogleMobileAdsImplement : MonoBehaviour {

	// Left empty here; the real ids are set in the Inspector.
	public string interstitialAdUnitId = "";
	public string unityAdsGameId = "";
	public int freeCoins = 100;

	private InterstitialAd interstitial;

	// Use this for initialization
	void Start () {
		RequestInterstitial ();
		Advertisement.Initialize (unityAdsGameId);
	}

	void RequestInterstitial ()
	{
		interstitial = new InterstitialAd (interstitialAdUnitId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void ShowInterstitial ()
	{
		if (interstitial != null && interstitial.IsLoaded ()) {
			interstitial.Show ();
			RequestInterstitial ();
		}
	}

	public void UnityAds_ShowAds ()
	{
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}

	public void UnityAds_ShowRewardedAd ()
	{
		if (Advertisement.IsReady ("rewardedVideo")) {
			ShowOptions options = new ShowOptions ();
			options.resultCallback = HandleShowResult;
			Advertisement.Show ("rewardedVideo", options);
		}
	}

	void HandleShowResult (ShowResult result)
	{
		if (result == ShowResult.Finished) {
			GameRecord.silverCoins += freeCoins;
		}
	}
}
