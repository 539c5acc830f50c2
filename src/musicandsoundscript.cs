/*
 * Shows and toggles the sound and music settings. Start shows or hides each tick from the shared
 * GameRecord flags, and sound and music flip those flags between 1 and 0.
 */
using UnityEngine;

public class musicandsoundscript : MonoBehaviour {

	public GameObject tick1;
	public GameObject tick2;
	// Use this for initialization
	void Start () {
		if (GameRecord.sound == 1){
			tick1.gameObject.SetActive(true);
		}
		else{
			tick1.gameObject.SetActive(false);
		}

		if (GameRecord.Music == 1){
			tick2.gameObject.SetActive(true);
		}

		else{
			tick2.gameObject.SetActive(false);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void sound()
	{
		// Any value other than 1, including 0, becomes 1. Only the stored flag changes here,
		// because the ticks are set from it in Start.
		if(GameRecord.sound == 1){
			GameRecord.sound = 0;

			Debug.Log("sound on");
		}
		else if(GameRecord.sound != 1){
			GameRecord.sound = 1;

			Debug.Log("sound off");
		}
	}

	public void music()
	{
		if(GameRecord.Music == 1){			
			GameRecord.Music = 0;
		}
		else if(GameRecord.Music != 1){			
			GameRecord.Music = 1;
		}
	}

	public void backbutton()
	{
		// Hides this panel rather than destroying it, so it can be shown again.
		transform.gameObject.SetActive(false);
	}
}
