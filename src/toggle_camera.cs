/*
 * Switches between the first-person and third-person views. Start finds the first-person,
 * third-person and minimap cameras by tag. Each call to isbuttonpressed flips both main cameras'
 * enabled state and swaps the two GameRecord view flags. The cameras and flags stay in step only
 * if exactly one camera starts enabled and the two flags start opposite each other.
 */
using UnityEngine;

public class toggle_camera : MonoBehaviour {
    private bool oldfirstandthirdperson;
    private Camera firstpersoncamera;
    private Camera thirdpersoncamera;
    private Camera minimap;

    // Use this for initialization
    void Start () {
        minimap = GameObject.FindGameObjectWithTag("minimap").GetComponent<Camera>();
        firstpersoncamera = GameObject.FindGameObjectWithTag("firepoint").GetComponent<Camera>();
        thirdpersoncamera = GameObject.FindGameObjectWithTag("Thirdpersonfirepoint").GetComponent<Camera>();
        Debug.Log("firspersocameraon" + GameRecord.firstandthirdperson);
        Debug.Log("thirdpersonandfirsperson" + GameRecord.firstpersononly);

    }
	
	public void isbuttonpressed () {
        firstpersoncamera.enabled = !firstpersoncamera.enabled;
            thirdpersoncamera.enabled = !thirdpersoncamera.enabled;
        // oldfirstandthirdperson holds one flag while the two are swapped.
        oldfirstandthirdperson = GameRecord.firstandthirdperson;
        GameRecord.firstandthirdperson = GameRecord.firstpersononly ;
        GameRecord.firstpersononly = oldfirstandthirdperson;
        // Turning the minimap off and back on in one call leaves it enabled.
        minimap.enabled = false;minimap.enabled = true;
        Debug.Log("firspersocameraon"+GameRecord.firstandthirdperson);
        Debug.Log("thirdpersonandfirsperson"+GameRecord.firstpersononly);
    }
}
