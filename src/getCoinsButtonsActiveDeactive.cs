using UnityEngine;

/// <summary>
/// Finds the Unityaddsimplementation at start. The reference is not used elsewhere in this class.
/// </summary>
public class getCoinsButtonsActiveDeactive : MonoBehaviour {



    private Unityaddsimplementation _refUnityAd;

    // Use this for initialization
    void Start () {

        _refUnityAd = FindObjectOfType<Unityaddsimplementation>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
