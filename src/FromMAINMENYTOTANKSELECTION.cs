/*
 * Swaps the main menu for the vehicle screen: the TankSelections prefab is loaded from Resources,
 * placed under the Canvas, and the MainMenufullandfinal object is then destroyed.
 */
using UnityEngine;

public class FromMAINMENYTOTANKSELECTION : MonoBehaviour {
    private GameObject new1;

    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

    }
    public void TankSelectionButton()
    {

        GameObject go1 = (GameObject)Instantiate(Resources.Load("TankSelections"), new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 0, 0)));
        go1.transform.parent = GameObject.Find("Canvas").transform;
        // Applied after reparenting, because setting transform.parent preserves the world
        // position.
        go1.GetComponent<RectTransform>().localPosition = new Vector3(1f,1f, 1f);
        go1.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        new1 = GameObject.Find("MainMenufullandfinal");
        Destroy(new1.gameObject);

    }
}
