using UnityEngine;

/// <summary>
/// Holds a turret and camera reference set in the Inspector. It has no behaviour of its own.
/// </summary>
public class followhire : MonoBehaviour {

	public Transform turret;
	public  Camera cam;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
