/*
 * Opens the settings screen: SettingButton builds the Settings prefab from Resources under the
 * Canvas and places it, then finds and destroys the object named Screen1 so the old screen is
 * replaced.
 */
using UnityEngine;
using UnityEngine.UI;

public class Changingscreens : MonoBehaviour {
    GameObject screen1;

	// Use this for initialization
	void Start () {
		
    }
	
    // Update is called once per frame
    void Update () {
		
    }
    public void SettingButton()
    {
    
        GameObject settings = Instantiate (Resources.Load ("Settings"), new Vector3(0,0,0), Quaternion.Euler (0, 0, 0)) as GameObject;
        settings.transform.parent = GameObject.Find ("Canvas").transform;
        settings.GetComponent<RectTransform> ().localPosition = new Vector3 (1F, 1F, 1F);
        settings.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
      screen1= GameObject.Find("Screen1");
        Destroy (screen1.gameObject);
    }
}
