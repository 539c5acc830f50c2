/*
 * Returns the UI to the tank selection screen: preivious plays a click sound if a SoundManager was
 * found by tag at start, spawns the "TankSelections" prefab under the object named "Canvas",
 * resets its local position and scale, then destroys the object carrying this component.
 */
using UnityEngine;

public class backtotankselection : MonoBehaviour {


    private SoundManager _referenceforsoundmanager;

	// Use this for initialization
	void Start () {
        _referenceforsoundmanager = GameObject.FindGameObjectWithTag("SoundManager")?.GetComponent<SoundManager>();
    }

    public void preivious()
    {

        if(_referenceforsoundmanager!=null)
        {
           _referenceforsoundmanager.OnButtonClick();
        }
        var myPanel = Instantiate(Resources.Load("TankSelections"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;

        myPanel.transform.parent = GameObject.Find("Canvas").transform;
        myPanel.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        myPanel.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

        Destroy(this.gameObject);

    }


	
}
