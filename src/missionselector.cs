/*
 * Mission menu. Update hides lock1 once OpenedMission reaches 2 and lock2 once it reaches 3.
 * Btn_Mission accepts a mission number no higher than OpenedMission, stores it, and opens level
 * selection through screenhandler.
 */
using UnityEngine;
using UnityEngine.UI;

public class missionselector : MonoBehaviour {



    public GameObject lock1;
    public GameObject lock2;

    private screenhandler _refscreenhandler;

    // Use this for initialization
    void Start () {

        _refscreenhandler = FindObjectOfType<screenhandler>();

    }
	
	// Update is called once per frame
	void Update ()
    {

        

        
        if (GameRecord.OpenedMission >= 2)
        {
            lock1.gameObject.SetActive(false);
        }

        if (GameRecord.OpenedMission >= 3)
        {
            lock2.gameObject.SetActive(false);
        }

    }

    public void Btn_Mission(int index)
    {
        
        // Example with OpenedMission 2: missions 1 and 2 are accepted, and 3 is only logged as
        // locked.
        if (GameRecord.OpenedMission >= index)
        {
           GameRecord.SelectedMIssion = index;
           

            if(_refscreenhandler!=null)
            {
                _refscreenhandler.LevelSelection();

            }
            
        }
        else
        {
            Debug.Log("Mission Locked");
        }


        

        
    }
}
