/*
 * Logs the press and loads the scene named beforestart when backtoScreen1 is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class backtoscreen1 : MonoBehaviour {

    public void backtoScreen1() {
        Debug.Log("backpressed");
        Application.LoadLevel("beforestart");
    }
}
