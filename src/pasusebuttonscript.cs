/*
 * Runs the pause panel. While the game is started and paused, and is not over or complete, Update
 * copies the enemy counts and tempbullet into the text fields. pausereturn clears the pause flag
 * and removes the panel. Homebutton and Restart show an interstitial and play the click sound,
 * then reset the shared GameRecord state and load a scene.
 */
using UnityEngine;

public class pasusebuttonscript : MonoBehaviour 
{

	#region for inspector varriable

	private Enemycontroller _refenemycontroller;
	public UnityEngine.UI.Text TotalEnemy;
	public UnityEngine.UI.Text RemainingEnemy;
	public UnityEngine.UI.Text remainingbulletstext;
	private SoundManager _referenceforsoundmanager;
	private GoogleMobileAdsImplement _refGoogleMobileAdsImplement;
	

	#endregion

	// Use this for initialization
	void Start ()
	{
		_referenceforsoundmanager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<SoundManager>();
		_refenemycontroller = FindObjectOfType<Enemycontroller>();
		_refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();

	}
	
	// Update is called once per frame
	void Update () 
	{
		if(GameRecord.isGameStarts && !GameRecord.isGameOver && !GameRecord.isGameComplete && GameRecord.isGamePause){
			TotalEnemy.text = GameRecord.Totalenemy.ToString();
			// Shows Totalenemy minus currentEnemies. For example, 10 total with 3 current shows 7.
			RemainingEnemy.text = (GameRecord.Totalenemy - _refenemycontroller.currentEnemies).ToString();
			remainingbulletstext.text = GameRecord.tempbullet.ToString();
		}
	}

	public void pausereturn()
	{
		GameRecord.isGamePause = false;
		Destroy(gameObject);
	}

	//Instantiate follow functions to switch scenes at buttons pressed:
	public void Homebutton()
	{
		if (_refGoogleMobileAdsImplement != null) {

			_refGoogleMobileAdsImplement.ShowInterstitial ();
		}
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		// GameRecord fields are static and survive a scene load, so they must be reset before
		// loading. Otherwise the next scene would start paused or over.
		ResetValues ();
		Application.LoadLevel("menusafterstart");

	}

	public void Restart()
	{	
		if (_refGoogleMobileAdsImplement != null) {

			_refGoogleMobileAdsImplement.ShowInterstitial ();
		}
		if (_referenceforsoundmanager != null) 
		{
			_referenceforsoundmanager.OnButtonClick();
		}
		ResetValues ();
		// Reloads the scene that is loaded now, so the level starts again with the flags cleared
		// above.
		Application.LoadLevel (Application.loadedLevel);
	}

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
		GameRecord.tempbullet = 0;
	}

}
