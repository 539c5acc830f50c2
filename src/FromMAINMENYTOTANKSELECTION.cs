/*
 * Swaps the main menu for the vehicle screen: the TankSelections prefab is loaded from Resources,
 * placed under the Canvas, and the MainMenufullandfinal object is then destroyed.
 */
using UnityEngine;

public class FromMAINMENYTOTANKSELECTION : MonoBehaviour {
    private GameObject mainmenu;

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

        GameObject tankselections = (GameObject)Instantiate(Resources.Load("TankSelections"), new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 0, 0)));
        tankselections.transform.parent = GameObject.Find("Canvas").transform;
        // Applied after reparenting, because setting transform.parent preserves the world
        // position.
        tankselections.GetComponent<RectTransform>().localPosition = new Vector3(1f,1f, 1f);
        tankselections.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        mainmenu = GameObject.Find("MainMenufullandfinal");
        Destroy(mainmenu.gameObject);

    }
}
