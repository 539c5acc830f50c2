using UnityEngine;

public class backtoplayscreen : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		
	}


	/// <summary>
	/// Swaps this screen for a new Playscreen under Canvas. Canvas must exist before this object is
	/// destroyed.
	/// </summary>
	public void backtoplay() {//on Backbutton.
        GameObject myobj = Instantiate(Resources.Load("Playscreen"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;//play screen
        // Setting parent directly keeps the world position, and the next lines then reset the
        // local position and scale.
        myobj.transform.parent = GameObject.Find("Canvas").transform;//assigning parent
        myobj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);//setting, positionning
        myobj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		Destroy(this.gameObject);//distroying current
	}
}
