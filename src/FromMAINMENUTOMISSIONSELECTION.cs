/*
 * Swaps the main menu for the mission screen: goButton loads the MissionSelectionfinal prefab from
 * Resources, parents it under the Canvas, then destroys the MainMenufullandfinal object found by
 * name.
 */
using UnityEngine;

public class FromMAINMENUTOMISSIONSELECTION : MonoBehaviour {
    private GameObject mainmenu;
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void goButton()
    {

        GameObject missionselection = (GameObject)Instantiate(Resources.Load("MissionSelectionfinal"), new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 0, 0)));
        missionselection.transform.parent = GameObject.Find("Canvas").transform;
        // Set after reparenting, because assigning transform.parent keeps the world position
        // instead of the local one.
        missionselection.GetComponent<RectTransform>().localPosition = new Vector3(-0.777065f, -11f, 1f);
        missionselection.GetComponent<RectTransform>().localScale = new Vector3(1.129506f, 1.129506f, 1f);
        mainmenu = GameObject.Find("MainMenufullandfinal");
        Destroy(mainmenu.gameObject);

    }
}
