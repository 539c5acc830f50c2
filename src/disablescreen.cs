/*
 * Button handlers that hide the settings panel, hide the quit panel, or quit the application.
 */
using UnityEngine;

public class disablescreen : MonoBehaviour {

    public GameObject settings;
    public GameObject quit;

   

	public void disabledscreen()
	{
        settings.gameObject.SetActive(false);
			

	}

    public void disabledscreen2()
    {
        quit.gameObject.SetActive(false);


    }
    public void applicationclose()
    {
        Application.Quit();
    }
}
