/*
 * Opens the settings screen: SettingButton builds the Settings prefab from Resources under the
 * Canvas and places it, then finds and destroys the object named Screen1 so the old screen is
 * replaced.
 */
using UnityEngine;
using UnityEngine.UI;

public class Changingscreens : MonoBehaviour {
    GameObject new1;

	// Use this for initialization
	void Start () {
		
    }
	
    // Update is called once per frame
    void Update () {
		
    }
    public void SettingButton()
    {
    
        GameObject temp1 = Instantiate (Resources.Load ("Settings"), new Vector3(0,0,0), Quaternion.Euler (0, 0, 0)) as GameObject;
        temp1.transform.parent = GameObject.Find ("Canvas").transform;
        temp1.GetComponent<RectTransform> ().localPosition = new Vector3 (1F, 1F, 1F);
        temp1.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
      new1= GameObject.Find("Screen1");
        Destroy (new1.gameObject);
    }
}
