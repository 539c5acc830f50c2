/*
 * Level button: pressing it passes the inspector-set indexNo to the Formissionselection found at
 * start and stores the same number in GameRecord.Selectedlevel.
 */
using UnityEngine;

public class indexer : MonoBehaviour {

    public int indexNo; // i am holding track of index number
    Formissionselection refformissionselection;



    void Start () {

        refformissionselection = FindObjectOfType<Formissionselection>().GetComponent<Formissionselection>();
       
    }
	

	void Update () {
		
	}

    public void levebutton()
    {
     
        Debug.Log("indexselected " + indexNo);

        if (refformissionselection != null)
        {
            refformissionselection.GetlevelIndexNumber(indexNo);
            // Selectedlevel is written only when a Formissionselection reference exists.
            GameRecord.Selectedlevel = indexNo;

        }
        else
        {
            Debug.Log("refernece not made");
        }
    }
}
