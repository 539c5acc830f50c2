/*
 * Loads the "tank game" scene whenever missionstart is called.
 */
using UnityEngine;

public class Startmission : MonoBehaviour {

	public void missionstart(){
		Debug.Log ("missiongstart");
		Application.LoadLevel ("tank game");
	}
}
