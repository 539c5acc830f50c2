/*
 * Starts gameplay from the menu. PlayGame plays the click sound if a SoundManager exists and
 * places the Splashscreen prefab from Resources under the Canvas. Ten seconds later, the invoked
 * function1 loads the GamePlay scene.
 */
using UnityEngine;

public class StartGamescript : MonoBehaviour {

	SoundManager _referenceforsoundmanager;
	GoogleMobileAdsImplement _refGoogleMobileAdsImplement;

	// Use this for initialization
	void Start () {
		_referenceforsoundmanager =  GameObject.FindGameObjectWithTag("SoundManager")?.GetComponent<SoundManager>();
		_refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement> ();

	}
	public void PlayGame(){
		if(_referenceforsoundmanager != null)
		{
			_referenceforsoundmanager.OnButtonClick ();
		}
			GameObject gameObject_Splashscreen;
			gameObject_Splashscreen= Instantiate(Resources.Load("Splashscreen"),new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
			gameObject_Splashscreen.transform.parent=GameObject.Find ("Canvas").transform;
			gameObject_Splashscreen.GetComponent<RectTransform>().localPosition= new Vector3(1,1,1);
			gameObject_Splashscreen.GetComponent<RectTransform>().localScale= new Vector3(1,1,1);
			// The string must match function1, because Invoke finds the method by its name.
			Invoke("function1",10f);
	}
	public void function1()
	{
			Application.LoadLevel("GamePlay");
	}
}
