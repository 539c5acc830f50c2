using UnityEngine;

/// <summary>
/// Skip button that jumps to the menu scene.
/// </summary>
public class skip : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void skiptoscreen1()
	{
		Application.LoadLevel("menusafterstart");
	}
}
