/*
 * Drives the level-select screen. Start advances GameRecord.OpenedMission from
 * GameRecord.Openedlevel, hides finished maps, shows level 1's enemy, time and reward from the
 * "Items" data, and gives each level button an unlocked or locked sprite. GetlevelIndexNumber
 * shows a chosen level's data and enables the mission button only for levels that are already
 * opened.
 */
using UnityEngine;
using UnityEngine.UI;



public class Tankupdateselection : MonoBehaviour { 

	public const string path = "Items";
	public GameObject map1;
	public GameObject map2;

	public GameObject map3;

	public GameObject[] map1levels;
	public GameObject[] map2levels;

	public GameObject[] map3levels;

	public Text Emenycount_text;
	public Text RewardCounter_text;
	public Text TimeCounter_text;

	public Sprite levelunlock;
	public Sprite Levelock;
	public Button Gotomission;



	// Use this for initialization
	void Start () {
		// Reaching the next mission moves OpenedMission forward and hides the finished map; both
		// checks can pass, and the later one wins.
		if (GameRecord.Openedlevel >= GameRecord.LevelsPerMission + 1) {
			GameRecord.OpenedMission = 2;
			map1.gameObject.SetActive(false);
		}
		if (GameRecord.Openedlevel >= GameRecord.LevelsPerMission *2 + 1) {
			GameRecord.OpenedMission = 3;
			map2.gameObject.SetActive(false);
		}
		LevelContainer levels = LevelContainer.Load(path);
		foreach (level item in levels.levels)
		{
				if(item.name == 1)
				{
				Emenycount_text.text = item.enemy.ToString();
				TimeCounter_text.text = item.Time.ToString();
				RewardCounter_text.text = item.reward.ToString();
				}
		}
	// Index 0 is skipped in every map array. Map 1 button i is unlocked when i is at most
	// Openedlevel.
	for (int i=1; i < map1levels.Length; i++) {
		if(i <= GameRecord.Openedlevel)
		{
			map1levels[i].GetComponent<Image>().sprite = levelunlock;
		}
		else{
			map1levels[i].GetComponent<Image>().sprite = Levelock;
		}
	}
	// Map 2 button S stands for overall level S + LevelsPerMission. For example, with 10 levels
	// per mission and Openedlevel 13, buttons 1 to 3 unlock. Map 3 is offset by twice
	// LevelsPerMission, and only one of maps 2 and 3 is updated.
	if (GameRecord.OpenedMission <= 2) {
			for (int S=1; S < map2levels.Length; S++) {
			if ((S + GameRecord.LevelsPerMission) <= GameRecord.Openedlevel) {
				map2levels [S].GetComponent<Image> ().sprite = levelunlock;
					} else {
				map2levels [S].GetComponent<Image> ().sprite = Levelock;
					}
				}
			} else if (GameRecord.OpenedMission == 3) {
			for (int S=1; S < map3levels.Length; S++) {
				if ((S + GameRecord.LevelsPerMission *2 ) <= GameRecord.Openedlevel) {
					map3levels [S].GetComponent<Image> ().sprite = levelunlock;
				} else {
					map3levels [S].GetComponent<Image> ().sprite = Levelock;
				}
			}
		}
	
}
	// Update is called once per frame
	void Update () {
		
	}
	public void GetlevelIndexNumber(int index)
	{
		if (index > GameRecord.Openedlevel) {
			Gotomission.gameObject.SetActive (false);

		} 
		else if (index <= GameRecord.Openedlevel) {
			Gotomission.gameObject.SetActive (true);
		} 

		Debug.Log ("Index recieved in CareerScreen is : " +  index);
		
		
		LevelContainer levels = LevelContainer.Load(path);
		
		
		foreach (level item in levels.levels)
		{
			// Each matching entry overwrites the labels. With no match, the labels keep the values
			// of the previously shown level.
			if(index == item.name)
			{
				Emenycount_text.text = item.enemy.ToString();
				TimeCounter_text.text = item.Time.ToString();
				RewardCounter_text.text = item.reward.ToString();
			}
			
			
		}
	}
}
