/*
 * Copies the pitch and yaw of the object tagged Thirdpersonfirepoint onto this object. LateUpdate
 * does this every frame, but only while the game is started and not paused, over or complete, and
 * it forces roll to 0. SetValues does it once on demand and keeps the current roll.
 */
using UnityEngine;

public class Smoothfollowthirdperson : MonoBehaviour {

	GameObject Camerathirdperson;
	float yRotation;
	float xRotation;
	// Use this for initialization
	void Start () {
		Camerathirdperson = GameObject.FindGameObjectWithTag ("Thirdpersonfirepoint").gameObject;
	}

	public void SetValues()
	{
		if (Camerathirdperson != null) 
		{
			yRotation = Camerathirdperson.transform.eulerAngles.y;
			xRotation = Camerathirdperson.transform.eulerAngles.x;
			
			transform.eulerAngles = new Vector3(xRotation, yRotation, transform.eulerAngles.z);
			
					Debug.Log(transform.eulerAngles);
		}
	}
	// Update is called once per frame
	void LateUpdate () {
			if (GameRecord.isGameStarts == true && GameRecord.isGamePause == false && GameRecord.isGameOver == false && GameRecord.isGameComplete == false) {
				yRotation = Camerathirdperson.transform.eulerAngles.y;
				xRotation = Camerathirdperson.transform.eulerAngles.x;
				transform.eulerAngles = new Vector3 (xRotation, yRotation, 0);
			}

	}
}
