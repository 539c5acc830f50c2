/*
 * Swaps the main menu for the mission screen: goButton loads the MissionSelectionfinal prefab from
 * Resources, parents it under the Canvas, then destroys the MainMenufullandfinal object found by
 * name.
 */
using UnityEngine;

public class FromMAINMENUTOMISSIONSELECTION : MonoBehaviour {
    private GameObject new1;
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void goButton()
    {

        GameObject go1 = (GameObject)Instantiate(Resources.Load("MissionSelectionfinal"), new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 0, 0)));
        go1.transform.parent = GameObject.Find("Canvas").transform;
        // Set after reparenting, because assigning transform.parent keeps the world position
        // instead of the local one.
        go1.GetComponent<RectTransform>().localPosition = new Vector3(-0.777065f, -11f, 1f);
        go1.GetComponent<RectTransform>().localScale = new Vector3(1.129506f, 1.129506f, 1f);
        new1 = GameObject.Find("MainMenufullandfinal");
        Destroy(new1.gameObject);

    }
}
