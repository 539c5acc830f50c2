 /*
  * Moves between menu screens on one Canvas. Most page methods play the click sound when a
  * SoundManager was found, create a named prefab from Resources under the object named Canvas, set
  * its local position and scale, and destroy the current screen. Some pages show an interstitial
  * ad first or turn on mainimage. Other buttons reload or load scenes, quit, or open the rate-us
  * and more-games addresses held in GameRecord. Start caches the sound manager by tag and the ads
  * component by type. The null checks skip either one when it was not found.
  */
 using UnityEngine;

public class screenhandler : MonoBehaviour {

	public GameObject mainimage;
	SoundManager _referenceforsoundmanager;
	private GoogleMobileAdsImplement _refGoogleMobileAdsImplement;
	// Use this for initialization
	void Start()
	{
		// An object tagged SoundManager must exist here. The later null checks only cover that
		// object lacking a SoundManager component.
		_referenceforsoundmanager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<SoundManager>();
		// FindObjectOfType returns null when no active ads component is in the scene.
		// Tankupdatepage, Quitpage and the ad calls depend on the check below each use.
		_refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();
	}
	
	public void Connnsumablepage()
	{
		if (_referenceforsoundmanager != null) 
		{
			// The click sound plays before the new page is created and the old one is destroyed.
			_referenceforsoundmanager.OnButtonClick();
		}
		// Resources.Load finds the asset by its path under a Resources folder, so this name must
		// match the asset's spelling exactly.
		GameObject beginMenuAuxiliarObject = Instantiate(Resources.Load("StoreCunsumable"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		// Assigning parent keeps the world position and adjusts the scale. Setting localScale to 1
		// restores the prefab's own size under the Canvas scaling.
		beginMenuAuxiliarObject.transform.parent =  GameObject.Find("Canvas").transform;
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
		
		// Destroy takes effect at the end of the frame, so the new page is already in place when
		// the old screen goes.
		Destroy(gameObject);
	}

	public void Ammuinationpage()
	{
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		// Same steps as Connnsumablepage, with the StoreAmmuination prefab.
		GameObject beginMenuAuxiliarObject = Instantiate(Resources.Load("StoreAmmuination"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		beginMenuAuxiliarObject.transform.parent =  GameObject.Find("Canvas").transform;
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
		
		Destroy(gameObject);
	}

	public void Equipmentpage()
	{
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		// Same steps, with the Storeequipment prefab.
		GameObject beginMenuAuxiliarObject = Instantiate(Resources.Load("Storeequipment"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		beginMenuAuxiliarObject.transform.parent =  GameObject.Find("Canvas").transform;
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
		
		Destroy(gameObject);
	}

	public void Missonselectionpage()
	{
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		GameObject beginMenuAuxiliarObject = Instantiate(Resources.Load("MissionSelection"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		beginMenuAuxiliarObject.transform.parent =  GameObject.Find("Canvas").transform;
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);


		// mainimage is optional. It is turned on only by the mission selection, tank update and
		// camouflage pages.
		if(mainimage != null)
		{
			mainimage.gameObject.SetActive(true);
		}
		Destroy(gameObject);
	}

	public void LevelSelection()
	{
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		// Same steps, with the LevelSelection prefab and no change to mainimage.
		GameObject beginMenuAuxiliarObject = Instantiate(Resources.Load("LevelSelection"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		beginMenuAuxiliarObject.transform.parent =  GameObject.Find("Canvas").transform;
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);

		Destroy(gameObject);
	}
public void Tankselectionpage()
	{
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		// Same steps, with the TankSelections prefab.
		GameObject beginMenuAuxiliarObject = Instantiate(Resources.Load("TankSelections"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		beginMenuAuxiliarObject.transform.parent =  GameObject.Find("Canvas").transform;
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
		
		Destroy(gameObject);
	}

	public void Tankupdatepage()
	{
		// The interstitial is requested before the click sound. Only this page, Quitpage and the
		// scene reloads elsewhere show an ad.
		if (_refGoogleMobileAdsImplement != null) {

			_refGoogleMobileAdsImplement.ShowInterstitial ();
		}
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}

		// Logs the value of GameRecord.SelectedTank when the tank update page opens.
		Debug.Log (GameRecord.SelectedTank);
		GameObject beginMenuAuxiliarObject = Instantiate(Resources.Load("Tankupdate"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		beginMenuAuxiliarObject.transform.parent =  GameObject.Find("Canvas").transform;
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);

		if(mainimage != null)
		{
			mainimage.gameObject.SetActive(true);
		}

		
		Destroy(gameObject);
	}

	public void Camuflagepage()
	{
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		GameObject beginMenuAuxiliarObject = Instantiate(Resources.Load("camofulage"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		beginMenuAuxiliarObject.transform.parent =  GameObject.Find("Canvas").transform;
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
		
		
		if(mainimage != null)
		{
			mainimage.gameObject.SetActive(true);
		}
		Destroy(gameObject);
	}

	public void Playmenu()
	{
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		// Unlike playmeny.Playmenu, this version does not touch the upper bar object.
		GameObject beginMenuAuxiliarObject = Instantiate(Resources.Load("MainMenu"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		beginMenuAuxiliarObject.transform.parent =  GameObject.Find("Canvas").transform;
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);

		
		Destroy(gameObject);
	}

	public void Settingspage()
	{
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		// The Settings prefab is created the same way as the store pages.
		GameObject beginMenuAuxiliarObject = Instantiate(Resources.Load("Settings"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		beginMenuAuxiliarObject.transform.parent =  GameObject.Find("Canvas").transform;
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
		
		Destroy(gameObject); 
	}

	public void Quitpage()
	{
		if (_refGoogleMobileAdsImplement != null) {

			_refGoogleMobileAdsImplement.ShowInterstitial ();
		}
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		// Opens the quit confirmation screen. The app only closes when confirmquit is called from
		// there.
		GameObject beginMenuAuxiliarObject = Instantiate(Resources.Load("Quitscreen"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		beginMenuAuxiliarObject.transform.parent =  GameObject.Find("Canvas").transform;
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
		
		Destroy(gameObject);
	}
public void backtoplayscreen()
	{
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		// backtoplayscreen and backtoplaysfromquit do the same thing: both create the Playscreen
		// prefab and destroy this screen.
		GameObject beginMenuAuxiliarObject = Instantiate(Resources.Load("Playscreen"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		beginMenuAuxiliarObject.transform.parent =  GameObject.Find("Canvas").transform;
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
		
		Destroy(gameObject);
	}

	public void backtoplaysfromquit()
	{
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		GameObject beginMenuAuxiliarObject = Instantiate(Resources.Load("Playscreen"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		beginMenuAuxiliarObject.transform.parent =  GameObject.Find("Canvas").transform;
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
		
		Destroy(gameObject);
	}

	public void backtoplaysfrommainmenu()
	{
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		// Reloads the current scene instead of creating a prefab, so every object in it is created
		// again. The static GameRecord values are not reset here.
		Application.LoadLevel(Application.loadedLevel);
	}

public void confirmquit()
	{
		// Application.Quit closes the built player and has no effect in the editor.
		Application.Quit();
	}

public void tutorialscreen()
	{
		// Loads the Tutorialvideo scene by name, so that scene must be included in the build.
		Application.LoadLevel("Tutorialvideo");
	}

public void skiptoscreen1()
	{
		// Loads menusafterstart by name, as skip.skiptoscreen1 does.
		Application.LoadLevel("menusafterstart");
	}

	public void RateusButton(){
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		// Opens the address stored in GameRecord.rateUs, after the click sound.
		Application.OpenURL(GameRecord.rateUs);
	}
	
	public void MoreGamesButton(){
		
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		// Opens the address stored in GameRecord.moreGames, after the click sound.
		Application.OpenURL(GameRecord.moreGames);
	}
}
