/*
 * game1, game2 and game3 each open one fixed store page through Application.OpenURL. Nothing is
 * stored or checked.
 */
using UnityEngine;

public class openurl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void game2()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.evvovio.soldier.hunting.threed.bravo");
	}
	public void game3()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.evvovio.elite.sniper.frontline.assassin");
	}
	public void game1()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.evvovio.battle.commando.navy.wwtwo");
	}
}
