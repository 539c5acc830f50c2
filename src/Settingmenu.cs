/*
 * Shows and toggles the sound and music settings, which are held as 0 or 1 flags in GameRecord.
 * Start mirrors each flag onto its image. Each button handler flips its flag, updates the image
 * and plays the click sound through a SoundManager found by tag, if there is one.
 */
using UnityEngine;
using UnityEngine.UI;


public class Settingmenu : MonoBehaviour {

	public Image soundimage;
	public Image musicimage;

	SoundManager _refSoundManager;
	void Start () {
		_refSoundManager = GameObject.FindGameObjectWithTag("SoundManager")?.GetComponent<SoundManager>();

		if(GameRecord.sound == 0)
		{
			soundimage.gameObject.SetActive(true);
		}
		else
		{
			soundimage.gameObject.SetActive(false);
		}   
		
		if(GameRecord.Music == 0)
		{
			musicimage.gameObject.SetActive(true);
		}
		else
		{
			musicimage.gameObject.SetActive(false);
		}  
	}
		
	// Update is called once per frame
	void Update () {
		
	}
	public void SoundOn()
	{
		// The value 1 becomes 0 and shows the image; any other value, including 0, becomes 1 and
		// hides it.
		if(GameRecord.sound == 1) 
		{
			GameRecord.sound = 0;
			soundimage.gameObject.SetActive(true);
		}
		else
		{
			GameRecord.sound = 1;
			soundimage.gameObject.SetActive(false);
		}  
		if(_refSoundManager != null)
		{
			_refSoundManager.OnButtonClick();
		}

	}
	public void MusicOn()
	{
		if(GameRecord.Music == 1) 
		{
			GameRecord.Music = 0;
			musicimage.gameObject.SetActive(true);
		}
		else
		{
			GameRecord.Music = 1;
			musicimage.gameObject.SetActive(false);
		}
		if(_refSoundManager != null)
		{
			_refSoundManager.OnButtonClick();
		}

	}

}
