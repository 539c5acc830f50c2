using UnityEngine;

public class rotation : MonoBehaviour {
	
	Vector3 rotationEuler = new Vector3(0f,0f,0f);
	
	// Use this for initialization
	
	void Start () {
		
	}
	
	// Update is called once per frame
	
	void Update () 
	{
		// Turns 200 degrees per second about the z axis, in the negative direction.
		rotationEuler-=Vector3.forward*200*Time.deltaTime;
		// The angle keeps accumulating; Euler conversion wraps it for display.
		transform.rotation = Quaternion.Euler(rotationEuler);
	}
	
}
