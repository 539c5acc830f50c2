/*
 * Holds no state and does nothing, because Start and Update are empty.
 */
using UnityEngine;

public class purchasing : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}
}
