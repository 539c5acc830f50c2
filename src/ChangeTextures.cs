using UnityEngine;

/// <summary>
/// Swaps the main texture on a chosen tank.
/// </summary>
public class ChangeTextures : MonoBehaviour 
{
	public GameObject[] _tanks;
	public Texture2D[] _tanksTex;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ChangeTexture(int tankIndex, int indexTex)
	{
		// Both indices must lie within their arrays; the material accessor gives this renderer its
		// own copy.
		_tanks[tankIndex].GetComponent<Renderer>().material.mainTexture = _tanksTex[indexTex];
	}
}
