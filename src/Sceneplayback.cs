/*
 * Loads the beforestart scene by name when backtoScreen1 is called.
 */
using UnityEngine;

public class Sceneplayback : MonoBehaviour {

	public void backtoScreen1()
    {
        Debug.Log("backpressed");
        Application.LoadLevel("beforestart");
    }
}
