/*
 * Opens the main menu from the play screen. Start finds the object tagged upperbar. Playmenu turns
 * it on, creates the MainMenu prefab under Canvas, and destroys this object.
 */
using UnityEngine;

public class playmeny : MonoBehaviour {

	// Use this for initialization
		public GameObject upperbar;
	void Start () 
	{
		// Replaces any inspector value. The tag lookup finds only active objects, so upperbar must
		// be active when Start runs.
		upperbar = GameObject.FindGameObjectWithTag("upperbar");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Playmenu()
	{
		upperbar.gameObject.SetActive(true);
		GameObject beginMenuAuxiliarObject = Instantiate(Resources.Load("MainMenu"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		beginMenuAuxiliarObject.transform.parent =  GameObject.Find("Canvas").transform;
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
		Destroy(gameObject);
	}
}
