using UnityEngine;
using System.Xml.Serialization;

/// <summary>
/// Has empty Start and Update methods and does nothing when attached.
/// </summary>
public class backfromMainMenufullandfinal : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
