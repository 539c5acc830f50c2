using UnityEngine;

/// <summary>
/// Removes a blast effect one second after play is active.
/// </summary>
public class particaldestroyblast : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Schedules again every active frame; the first call to fire destroys the object.
		if(GameRecord.isGameStarts && !GameRecord.isGamePause && !GameRecord.isGameOver && !GameRecord.isGameComplete){
			Invoke("particaloff",1f);
		}
	}

	void particaloff(){
		Destroy(gameObject);
	}
}
