using UnityEngine;

public class QuitYEs : MonoBehaviour {
    GameObject new1;
    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

    }

    public void YesButton()
    {
        // Has no effect in the editor; only a built player exits.
        Application.Quit();
              
    }
        public void NoButton()
        {
            // Rebuilds the main screen that QuitScreen destroyed, under the name QuitScreen and
            // Changingscreens look up, then this confirmation panel removes itself.
            GameObject _new = Instantiate(Resources.Load("Screen1"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            _new.name = "Screen1";

            _new.transform.parent = GameObject.Find("Canvas").transform;
            _new.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
            _new.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

            new1 = GameObject.Find("Screen1");

            Destroy(gameObject);
        }
}
