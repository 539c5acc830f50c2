/*
 * Shows the tank canvas at start, then every frame keeps it shown in first-person-only mode and
 * hidden when both views are allowed; if both flags are set, the later check hides it.
 */
using UnityEngine;

public class Canvastank_controle : MonoBehaviour {
    public GameObject canvas_tank;
	// Use this for initialization
	void Start () {
        canvas_tank.gameObject.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
        if (GameRecord.firstpersononly) {
            canvas_tank.gameObject.SetActive (true);
        }
        if (GameRecord.firstandthirdperson) {
            canvas_tank.gameObject.SetActive (false);
        }
    }
}
