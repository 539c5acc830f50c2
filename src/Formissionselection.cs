/*
 * Drives the mission map screen. Start works out the highest opened mission and marks each level
 * button of the selected mission as locked or unlocked. Update shows only the selected mission's
 * map. GetlevelIndexNumber takes a global level number, fills in that level's enemy count, time
 * and reward, and stores the choice in GameRecord.
 */
using UnityEngine;
using UnityEngine.UI;
public class Formissionselection : MonoBehaviour
{
    public const string path = "Items";
    int missionindex;
    public GameObject map1;
    public GameObject map2;
    public GameObject map3;
    public GameObject[] maplevels;
    public Text Emenycount_text;
    public Text RewardCounter_text;
    public Text TimeCounter_text;
    public Sprite levelunlock;
    public Sprite Levelock;
	public UnityEngine.UI.Button Gotomission;
    screenhandler _refscreenhandler;
    // Use this for initialization
    void Start()
    {
        _refscreenhandler = FindObjectOfType<screenhandler>();
       
        // Mission 2 opens once Openedlevel passes the first block of LevelsPerMission levels, and
        // mission 3 once it passes the second. Update shows the maps hidden here again.
        if (GameRecord.Openedlevel >= GameRecord.LevelsPerMission + 1)
        {
            GameRecord.OpenedMission = 2;
            map1.gameObject.SetActive(false);
            map3.gameObject.SetActive(false);
        }
        if (GameRecord.Openedlevel >= GameRecord.LevelsPerMission * 2 + 1)
        {
            GameRecord.OpenedMission = 3;
            map2.gameObject.SetActive(false);
            map1.gameObject.SetActive(false);
        }
        // Turns the global opened level into a position within the selected mission.
        int levelindex = GameRecord.Openedlevel;
        if (GameRecord.SelectedMIssion == 2)
        {
            levelindex = levelindex - GameRecord.LevelsPerMission;
        }
        else if (GameRecord.SelectedMIssion == 3)
        {
            levelindex = levelindex - GameRecord.LevelsPerMission * 2;
        }
        // Take 10 levels per mission, Openedlevel 13 and mission 2 selected: levelindex is 3, so
        // buttons 1 to 3 are unlocked. Element 0 is skipped. Selecting an earlier mission unlocks
        // every button, and selecting a later one gives a negative index that locks them all.
        for (int i = 1; i < maplevels.Length; i++)
        {
            if (i <= levelindex)
            {
                maplevels[i].GetComponent<Image>().sprite = levelunlock;
            }
            else
            {
                maplevels[i].GetComponent<Image>().sprite = Levelock;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (GameRecord.SelectedMIssion == 1)
        {
            map1.gameObject.SetActive(true);
            map2.gameObject.SetActive(false);
            map3.gameObject.SetActive(false);
        }
        else if (GameRecord.SelectedMIssion == 2)
        {
            map1.gameObject.SetActive(false);
            map2.gameObject.SetActive(true);
            map3.gameObject.SetActive(false);
        }
        else if (GameRecord.SelectedMIssion == 3)
        {
            map1.gameObject.SetActive(false);
            map2.gameObject.SetActive(false);
            map3.gameObject.SetActive(true);
        }
    }

    public void GetlevelIndexNumber(int index)
    {
        // The check compares with the global opened level, so index must use global numbering too.
        if (index > GameRecord.Openedlevel)
        {
            Gotomission.gameObject.SetActive(false);
        }
        else if (index <= GameRecord.Openedlevel)
        {
            Gotomission.gameObject.SetActive(true);
        }
        Debug.Log("Index recieved in CareerScreen is : " + index);
        LevelContainer levelContainer = LevelContainer.Load(path);
        foreach (level item in levelContainer.levels)
        {
            // When no level matches, the texts and GameRecord keep their old values, though the
            // button still updates.
            if (index == item.name)
            {
                Emenycount_text.text = item.enemy.ToString();
                // Time grows with the enemy count: Time 5 and 4 enemies give 5 × 4 + 4 × 12 = 68.
                GameRecord.time = (item.Time * item.enemy) + (item.enemy * 12);
                GameRecord.GameReward = item.reward;
                TimeCounter_text.text = GameRecord.time.ToString();
                RewardCounter_text.text = GameRecord.GameReward.ToString();
                GameRecord.Selectedlevel = item.name;
                GameRecord.enemy = item.enemy;
            }
        }
    }

}
