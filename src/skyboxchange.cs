using UnityEngine;

/// <summary>
/// Applies the desert skybox material when the scene starts.
/// </summary>
public class skyboxchange : MonoBehaviour {

	public Material desertmap;
	// Use this for initialization
	void Start () {
		// Sets the skybox for the whole scene, not just this object.
		RenderSettings.skybox = desertmap;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
