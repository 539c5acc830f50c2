using UnityEngine;

public class QuitYEs : MonoBehaviour {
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
            GameObject screen1 = Instantiate(Resources.Load("Screen1"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            screen1.name = "Screen1";

            screen1.transform.parent = GameObject.Find("Canvas").transform;
            screen1.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
            screen1.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

            Destroy(gameObject);
        }
}
