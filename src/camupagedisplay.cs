/*
 * Builds the tank list when the page starts. Each prefab in the Resources folder
 * "MenutanksPrefabs" is instantiated under the object named "camutanklist", given the same scale
 * and local position, appended to Tanklist and hidden. After that, the second list entry is shown
 * and the left button is hidden.
 */
using System.Collections.Generic;
using UnityEngine;

public class camupagedisplay : MonoBehaviour {



    private SoundManager _referenceforsoundmanager;
    private Fortankselection _fortankselection;

    public GameObject rightbutton;
    public GameObject leftbutton;

    public GameObject popup;

    public List<GameObject> Tanklist;

    private int count;


    // Use this for initialization
    void Start()
    {
        _referenceforsoundmanager = GameObject.FindGameObjectWithTag("SoundManager")?.GetComponent<SoundManager>();
        _fortankselection = FindObjectOfType<Fortankselection>();

        leftbutton.gameObject.SetActive(false);
        GameObject[] container = Resources.LoadAll<GameObject>("MenutanksPrefabs");
        foreach (var e in container)
        {

            var instance = Instantiate<GameObject>(e);



            instance.transform.SetParent(GameObject.Find("camutanklist").transform);
            instance.transform.localScale = new Vector3(2.7893f, 2.7893f, 2.7893f);
            instance.transform.localPosition = new Vector3(0, 1, 0);
            // Tanklist is public, so any entries assigned in the inspector come before the loaded
            // prefabs and shift their indices.
            Tanklist.Add(instance);
            instance.SetActive(false);

        }
        // Runs once every prefab is in the list; it needs at least two entries.
        Tanklist[1].gameObject.SetActive(true);

    }



}
