/*
 * Switches the store to its consumable page. Cunsumablepage spawns the "StoreComsumable" prefab
 * under the object named "Canvas", resets its local position and scale, and destroys the object
 * holding this component.
 */
using UnityEngine;

public class movetoComsumable : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Cunsumablepage()
    {
        var myPanel = Instantiate(Resources.Load("StoreComsumable"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;

        myPanel.transform.parent = GameObject.Find("Canvas").transform;
        myPanel.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        myPanel.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);

    }
}
