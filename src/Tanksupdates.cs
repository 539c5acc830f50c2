/*
 * Runs the tank upgrade shop. Start shows only the panel for the mission in
 * GameRecord.OpenedMission. GetupdateIndexNumber takes a mission index and an upgrade number,
 * looks the upgrade up in the "Updates" data, fills the sliders and price, and remembers both
 * numbers. purchased then uses those remembered numbers to charge gold coins and set the matching
 * GameRecord update flag. Update copies the price into its label every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tanksupdates : MonoBehaviour { 
	/// <summary>
	/// Resource path passed to UpdateContainers.Load on every lookup.
	/// </summary>
	public const string path = "Updates";

	/// <summary>
	/// Mission index from the most recent GetupdateIndexNumber call; purchased branches on it to
	/// choose which group of update flags to use.
	/// </summary>
	public int iindexno;
	/// <summary>
	/// Upgrade number that matched item.name in the most recent lookup; purchased uses it to pick
	/// the single flag to set within the mission's group.
	/// </summary>
	public int indexpurchaselobal;

	public GameObject hiearchy1;
	public GameObject hiearchy2;
	public GameObject hiearchy3;
	public GameObject popup;

	public GameObject[] hiearchy1purchase;
	public GameObject[] hiearchy2purchase;
	public GameObject[] hiearchy3purchase;

	int vision;
	public  Slider visionvalue;

	int protectionprice;
	public Slider protectionvalue;

	int shootprice;
	public Slider shootvalue;

	int fireprice;
	public Slider firevalue;

	/// <summary>
	/// Price of the selected upgrade, including any mission surcharge. It is reset to 0 after every
	/// purchase attempt, so a new selection is needed to show a price again.
	/// </summary>
	int pricevalue = 0;
	public Text pricetext;

	public Sprite Levelock;
	public Button purchase;



	// Use this for initialization
	void Start () {
		// The three checks are independent. If OpenedMission is outside 1 to 3, none of them runs
		// and all three panels keep their state from the scene.
		if (GameRecord.OpenedMission == 1) {
			hiearchy1.gameObject.SetActive (true);
			hiearchy2.gameObject.SetActive (false);
			hiearchy3.gameObject.SetActive (false);
		}
		if (GameRecord.OpenedMission == 2) {
			hiearchy1.gameObject.SetActive (false);
			hiearchy2.gameObject.SetActive (true);
			hiearchy3.gameObject.SetActive (false);
		}
		if (GameRecord.OpenedMission == 3) {
			hiearchy1.gameObject.SetActive (false);
			hiearchy2.gameObject.SetActive (false);
			hiearchy3.gameObject.SetActive (true);
		}
	}
	// Update is called once per frame
	void Update () 
	{
		// Because the label is rewritten every frame, any change to pricevalue shows on screen by
		// the next frame.
		pricetext.text = pricevalue.ToString ();

	}

	public void GetupdateIndexNumber(int index,int indexpurchase)
	{
		
			Debug.Log("Gamelevel" + GameRecord.Openedlevel);
		
		// The purchase button shows only when the chosen mission index equals the mission that is
		// currently opened.
		if (index == GameRecord.OpenedMission) {
			purchase.gameObject.SetActive(true);
		} 

		else if (index != GameRecord.OpenedMission) {
			purchase.gameObject.SetActive(false);
		}
		Debug.Log ("Index at of purchase : " +  index);
		
		iindexno = index ;
		
		// The data is loaded again from the "Updates" resource on every call rather than cached.
		UpdateContainers updateContainers = UpdateContainers.Load(path);
		
		
		// Each item whose name equals indexpurchase overwrites the sliders and price. If several
		// items match, the last one wins; if none match, the previous values stay on screen.
		foreach (Upates item in updateContainers.Upates)
		{
			// Mission 1 shows the stats and price from the data unchanged.
			if(index==1)
			{
				if (indexpurchase==item.name)
				{
					indexpurchaselobal = indexpurchase;
					shootvalue.value =item.shoot;
					firevalue.value = item.fire;
					visionvalue.value = item.speed;
					protectionvalue.value = item.protection;
					pricevalue = item.price;
					
					
				}
				if (indexpurchase==item.name)
				{
					indexpurchaselobal = indexpurchase;
					shootvalue.value =item.shoot;
					firevalue.value = item.fire;
					visionvalue.value = item.speed;
					protectionvalue.value = item.protection;
					
					
				}
				if (indexpurchase==item.name)
				{
					indexpurchaselobal = indexpurchase;
					shootvalue.value =item.shoot;
					firevalue.value = item.fire;
					visionvalue.value = item.speed;
					protectionvalue.value = item.protection;
					pricevalue = item.price;
					
					
				}
				if (indexpurchase==item.name)
				{
					indexpurchaselobal = indexpurchase;
					shootvalue.value =item.shoot;
					firevalue.value = item.fire;
					visionvalue.value = item.speed;
					protectionvalue.value = item.protection;
					pricevalue = item.price;
					
					
				}
			}
			// Mission 2 adds 10 to each stat and 20 to the price; for example, a base shoot of 30
			// and a price of 100 show as 40 and 120.
			if(index==2)
			{
				if (indexpurchase==item.name)
				{
					indexpurchaselobal = indexpurchase;
					shootvalue.value =item.shoot +10;
					firevalue.value = item.fire + 10;
					visionvalue.value = item.speed + 10;
					protectionvalue.value = item.protection + 10;
					pricevalue = item.price + 20;
					
					
				}
				if (indexpurchase==item.name)
				{
					indexpurchaselobal = indexpurchase;
					shootvalue.value =item.shoot + 10;
					firevalue.value = item.fire + 10;
					visionvalue.value = item.speed + 10;
					protectionvalue.value = item.protection + 10;
					pricevalue = item.price + 20;
					
					
				}
				if (indexpurchase==item.name)
				{
					indexpurchaselobal = indexpurchase;
					shootvalue.value =item.shoot + 10;
					firevalue.value = item.fire + 10;
					visionvalue.value = item.speed + 10;
					protectionvalue.value = item.protection + 10;
					pricevalue = item.price + 20;
					
					
				}
				if (indexpurchase==item.name)
				{
					indexpurchaselobal = indexpurchase;
					shootvalue.value =item.shoot + 10;
					firevalue.value = item.fire + 10;
					visionvalue.value = item.speed + 10;
					protectionvalue.value = item.protection + 10;
					pricevalue = item.price + 20;
					
					
				}
			}
			// Mission 3 adds 20 to each stat and 50 to the price; for example, a base shoot of 30
			// and a price of 100 show as 50 and 150.
			if(index==3)
			{
				if (indexpurchase==item.name)
				{
					indexpurchaselobal = indexpurchase;
					shootvalue.value =item.shoot +20;
					firevalue.value = item.fire + 20;
					visionvalue.value = item.speed + 20;
					protectionvalue.value = item.protection + 20;
					pricevalue = item.price + 50;
					
					
				}
				if (indexpurchase==item.name)
				{
					indexpurchaselobal = indexpurchase;
					shootvalue.value =item.shoot + 20;
					firevalue.value = item.fire + 20;
					visionvalue.value = item.speed + 20;
					protectionvalue.value = item.protection + 20;
					pricevalue = item.price + 50;
					
					
				}
				if (indexpurchase==item.name)
				{
					indexpurchaselobal = indexpurchase;
					shootvalue.value =item.shoot + 20;
					firevalue.value = item.fire + 20;
					visionvalue.value = item.speed + 20;
					protectionvalue.value = item.protection + 20;
					pricevalue = item.price + 50;
					
					
				}
				if (indexpurchase==item.name)
				{
					indexpurchaselobal = indexpurchase;
					shootvalue.value =item.shoot + 20;
					firevalue.value = item.fire + 20;
					visionvalue.value = item.speed + 20;
					protectionvalue.value = item.protection + 20;
					pricevalue = item.price + 50;
					
					
				}
				
				
				
			}
		}
	}
	public void purchased(){
		// Coins are deducted only when the balance covers the shown price; for example, 150 coins
		// and a price of 120 leave 30.
		if(GameRecord.goldCoins >= pricevalue){
			// Mission 1 has five flags and missions 2 and 3 have six each. Only the branch whose
			// flag is still false and whose number matches charges coins. An upgrade that was
			// already bought therefore costs nothing again, although the log line still prints.
			if(iindexno==1){
				if(GameRecord.update11 == false && indexpurchaselobal == 1)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update11 = true;


				}
				else if(GameRecord.update12 == false && indexpurchaselobal == 2)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update12 = true;

				}
				else if(GameRecord.update13 == false && indexpurchaselobal == 3)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update13 = true;
				}
				else if(GameRecord.update14 == false && indexpurchaselobal == 4)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update14 = true;
				}
				else if(GameRecord.update15 == false && indexpurchaselobal == 5)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update15 = true;
				}
			}
			else if(iindexno==2){
				if(GameRecord.update21 == false && indexpurchaselobal == 1)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update21 = true;
				}
				else if(GameRecord.update22 == false && indexpurchaselobal == 2)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update22 = true;

				}
				else if(GameRecord.update23 == false && indexpurchaselobal == 3)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update23 = true;
				}
				else if(GameRecord.update24 == false && indexpurchaselobal == 4)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update24 = true;

				}
				else if(GameRecord.update25 == false && indexpurchaselobal == 5)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update25 = true;
				}
				else if(GameRecord.update26 == false && indexpurchaselobal == 6)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update26 = true;
				}
			}
			else if(iindexno==3){
				if(GameRecord.update31 == false && indexpurchaselobal == 1)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update31 = true;
				}
				else if(GameRecord.update32 == false && indexpurchaselobal == 2)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update32 = true;
				}
				else if(GameRecord.update33 == false && indexpurchaselobal == 3)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update33 = true;
				}
				else if(GameRecord.update34 == false && indexpurchaselobal == 4)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update34 = true;
				}
				else if(GameRecord.update35 == false && indexpurchaselobal == 5)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update35 = true;
				}
				else if(GameRecord.update36 == false && indexpurchaselobal == 6)
				{
					GameRecord.goldCoins = GameRecord.goldCoins - pricevalue;
					GameRecord.update36 = true;
				}
			}
			Debug.Log("purchased");
		}
		else
		{
			// When there are not enough coins, the popup opens and no flag or balance changes.
			popup.gameObject.SetActive (true);
		}
				// This runs after either branch, so the price label reads 0 until another upgrade
				// is selected.
				pricevalue = 0;
				pricetext.text = pricevalue.ToString ();
	}
}
