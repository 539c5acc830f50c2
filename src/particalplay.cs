using UnityEngine;

/// <summary>
/// Keeps the flame object's visibility matched to the shared flag.
/// </summary>
public class particalplay : MonoBehaviour {

	public GameObject flame;
	// Use this for initialization

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame, so the flame follows the flag with at most one frame of delay.
		if(GameRecord.particalflag){
			flame.gameObject.SetActive(true);
		}
		else if(!GameRecord.particalflag){
			flame.gameObject.SetActive(false);
		}
	}
}
