/*
 * Passes an upgrade button press to the scene's Tanksupdates. updatebutton hands the inspector-set
 * indexNo and indexpurchas to GetupdateIndexNumber, and only logs when no Tanksupdates reference
 * was found.
 */
using UnityEngine;

public class updateindexer : MonoBehaviour {

    public int indexNo;
    public int indexpurchas;
    Tanksupdates _reffortankupdate;

    // Use this for initialization
    void Start () {
        _reffortankupdate = FindObjectOfType<Tanksupdates>();

    }
	
	// Update is called once per frame
	void Update () {
    }
    public void pop3()
    {
        Debug.Log("already purchased");
    }

    public void updatebutton()
    {
        Debug.Log("indexselected second" + indexNo);
        if (_reffortankupdate != null)
        {
            _reffortankupdate.GetupdateIndexNumber(indexNo, indexpurchas);

        }
        else
        {
            Debug.Log("refernece not made");
        }
    }

}
