using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class playvideo : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Goes straight to the menu scene as soon as this object starts.
		Application.LoadLevel("menusafterstart");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
