using UnityEngine;

/// <summary>
/// Writes the selected tank to the log every frame.
/// </summary>
public class getslectedtankvalue : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        Debug.Log("selectedtank " + GameRecord.SelectedTank);
	}
}
