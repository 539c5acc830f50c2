/*
 * Level button on a mission page. It converts its inspector-set indexNo into a level number across
 * all missions and passes it to Formissionselection. It then shows or hides two warnings based on
 * GameRecord.Selectedlevel and SelectedTank. Both warnings start hidden.
 */
using UnityEngine;

public class levelindexer : MonoBehaviour {


    public int indexNo; // i am holding track of index number
    Formissionselection refformissionselection;

    private int levelminustank;

    public GameObject Warning_Text;
    public GameObject Ammunitionwarning;


    void Start () {


        Warning_Text.gameObject.SetActive(false);
        Ammunitionwarning.gameObject.SetActive(false);
        refformissionselection = FindObjectOfType<Formissionselection>().GetComponent<Formissionselection>();
       
       

    }
	

	void Update () {
		
	}

    public void levebutton()
    {

        Debug.Log("indexselected " + indexNo);

        if (refformissionselection != null)
        {

            if (GameRecord.SelectedMIssion == 1)
            {
                refformissionselection.GetlevelIndexNumber(indexNo);
            }

            else if (GameRecord.SelectedMIssion == 2)
            {
                // One LevelsPerMission is added for each earlier mission. Example with
                // LevelsPerMission 5: button 2 passes 7 in mission 2 and 12 in mission 3. Mission
                // values other than 1 to 3 pass nothing.
                refformissionselection.GetlevelIndexNumber(indexNo + GameRecord.LevelsPerMission);




            }
            else if (GameRecord.SelectedMIssion == 3)
            {
                refformissionselection.GetlevelIndexNumber(indexNo + GameRecord.LevelsPerMission * 2);



            }


            if(GameRecord.SelectedTank<5)
            {


                // Uses whatever GameRecord.Selectedlevel holds at this point. This class does not
                // set it.
                levelminustank = GameRecord.Selectedlevel - GameRecord.SelectedTank;

                // The warning appears only when level minus tank is 4, 10, 15 or 20 and the level
                // divides evenly by the tank. Example: tank 2 with level 6 gives 4 and 6 % 2 = 0,
                // so the warning shows. Tank 3 with level 7 gives 4 but 7 % 3 = 1, so it is
                // hidden.
                if(levelminustank==4 ||levelminustank==10||levelminustank==15||levelminustank==20)
                {
                   
                    if(GameRecord.Selectedlevel%GameRecord.SelectedTank==0)
                    {
                        Warning_Text.gameObject.SetActive(true);

                    }
                    else
                    {
                        Warning_Text.gameObject.SetActive(false);
                    }
                }
                else
                {
                    Warning_Text.gameObject.SetActive(false);

                }

            }
            else
            {
                Debug.Log("refernece not made");
            }

            // The ammunition warning shows for levels 1, 2 and 3 and is hidden for any other
            // level.
            if(GameRecord.Selectedlevel==1||GameRecord.Selectedlevel==2||GameRecord.Selectedlevel==3)
            {
                Ammunitionwarning.gameObject.SetActive(true);

                Debug.Log("i am here too");

            }
           
            else if(GameRecord.Selectedlevel!=1||GameRecord.Selectedlevel!=2||GameRecord.Selectedlevel!=3)
            {
                Debug.Log("i am here");
                Ammunitionwarning.gameObject.SetActive(false);
            }

        }
    }
}
