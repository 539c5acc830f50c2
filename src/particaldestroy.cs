using UnityEngine;

/// <summary>
/// Removes a short-lived effect 0.15 seconds after play is active.
/// </summary>
public class particaldestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Schedules again every active frame; the first call to fire destroys the object.
		if(GameRecord.isGameStarts && !GameRecord.isGamePause && !GameRecord.isGameOver && !GameRecord.isGameComplete){
			Invoke("particaloff",0.15f);
		}
	}
	void particaloff(){
		Destroy(gameObject);
	}
}
