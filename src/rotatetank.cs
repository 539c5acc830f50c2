using UnityEngine;

public class rotatetank : MonoBehaviour {



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 20 degrees per second around world up through its own pivot.
		transform.RotateAround(transform.position,Vector3.up,Time.deltaTime*20.0f);
	}
}
