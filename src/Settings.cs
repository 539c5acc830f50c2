using UnityEngine;

public class Settings : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Closes the settings page by deactivating this object.
	/// </summary>
	public void Settingspage(){
		transform.gameObject.SetActive (false);
	}
}
