/*
 * Handles the game-over buttons. Both play the click sound and clear the static GameRecord flags,
 * then either load the menusafterstart scene or reload the current one.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class Gameover : MonoBehaviour {

	private SoundManager _referenceforsoundmanager;

	// Use this for initialization
	void Start () {
		
		_referenceforsoundmanager = GameObject.FindGameObjectWithTag("SoundManager")?.GetComponent<SoundManager>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Homebutton()
    {
		if(_referenceforsoundmanager!=null)
		{
			_referenceforsoundmanager.OnButtonClick();
		}

        ResetValues();
        Application.LoadLevel("menusafterstart");
    }

    public void Restart()
    {
		if(_referenceforsoundmanager!=null)
		{
			_referenceforsoundmanager.OnButtonClick();
		}

        ResetValues();
        // Reloads the scene by its current build index, so the same level restarts.
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// GameRecord fields are static and survive scene loads, so without this reset the next scene
    /// would see the previous round's values. firstandthirdperson is the one flag set to true.
    /// </summary>
    void ResetValues()
    {
        GameRecord.isGamePause = false;
        GameRecord.isGameStarts = false;
        GameRecord.isGameComplete = false;
        GameRecord.isGameOver = false;
        GameRecord.firstpersononly = false;
        GameRecord.firstandthirdperson = true;
        GameRecord.isFired = false;

        GameRecord.gobulletflag = false;
        GameRecord.particalflag = false;
        GameRecord.fireflame = false;
    }
}
