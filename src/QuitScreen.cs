/*
 * Quiting spawns the Quit prefab under the Canvas, sets its local position and scale, then
 * destroys Screen1 so only the panel remains.
 */
using UnityEngine;

public class QuitScreen : MonoBehaviour {

    GameObject screen1;
        // Use this for initialization
    void Start()
    {


        }

    // Update is called once per frame
    void Update()
    {

    }

    public void Quiting()
    {
        GameObject quitpanel = Instantiate(Resources.Load("Quit"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;

        // Canvas and Screen1 are found by name, so objects with exactly these names must exist.
        quitpanel.transform.parent = GameObject.Find("Canvas").transform;
        quitpanel.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        quitpanel.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

        screen1 = GameObject.Find("Screen1");
        Destroy(screen1.gameObject);

    }

}
