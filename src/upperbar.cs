/*
 * Holds a reference to an upper bar object in upperbaractive. Its Start and Update do nothing.
 */
using UnityEngine;

public class upperbar : MonoBehaviour {
    public GameObject upperbaractive;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
