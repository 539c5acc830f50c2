/*
 * Swaps the main menu for the provision store. provisionpage creates the "Storeprovision" prefab
 * from Resources under the object named Canvas, then destroys the object named
 * MainMenufullandfinal.
 */
using UnityEngine;

public class movetoprovision : MonoBehaviour {

	private GameObject mainmenu;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void provisionpage()
	{
		GameObject beginMenuAuxiliarObject = Instantiate(Resources.Load("Storeprovision"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		// Assigning parent keeps the world position, so the next two lines set the local position
		// and scale relative to Canvas.
		beginMenuAuxiliarObject.transform.parent =  GameObject.Find("Canvas").transform;
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		beginMenuAuxiliarObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
		mainmenu = GameObject.Find("MainMenufullandfinal");
		Destroy(mainmenu.gameObject);

	}

	
}
