/*
 * Closes a temporary screen. Start finds the object tagged tempscreen, and croosit destroys it.
 */
using UnityEngine;

public class tempbackbutton : MonoBehaviour {

    public GameObject tempscreen;
	// Use this for initialization
	void Start () {
        tempscreen = GameObject.FindGameObjectWithTag("tempscreen");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void croosit()
    {
        Destroy(tempscreen.gameObject);
    }
}
