/*
 * Sends the first launch to the tutorial. When isTutPlayed is 0, Start sets it to 1 and loads the
 * tutorial scene. When it is 1, Start loads the main menu. Any other value loads nothing.
 */
using UnityEngine;

public class videocheck : MonoBehaviour {

	// Use this for initialization
	void Start () {
         if (GameRecord.isTutPlayed == 1)
        {
            Application.LoadLevel("menusafterstart");
        }
        else if (GameRecord.isTutPlayed == 0)
        {

            GameRecord.isTutPlayed = 1;

            Application.LoadLevel("Tutorialvideo");
        }
    }

	
	// Update is called once per frame
	void Update () {
	
	}
}
