/*
 * Loads the menusafterstart scene by name when Play is called.
 */
using UnityEngine;

public class PlayScenechange : MonoBehaviour {

	public void Play()
    {
        Debug.Log("start button pressed");

        Application.LoadLevel("menusafterstart");
        

    }
}
