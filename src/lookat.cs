using UnityEngine;

/// <summary>
/// Points this object at whatever lies under the centre of the screen, as seen from the third
/// person camera.
/// </summary>
public class lookat : MonoBehaviour {
    private Camera thirdpersoncamera;
    // Use this for initialization
    void Start () {
        thirdpersoncamera = GameObject.FindGameObjectWithTag("Thirdpersonfirepoint").GetComponent<Camera>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        RaycastHit hit;
        // The centre of the screen uses integer division. For example, a width of 1080 gives 540.
        Ray ray = thirdpersoncamera.ScreenPointToRay(new Vector2(Screen.width / 2, Screen.height / 2));


        // If nothing is hit, the object looks along the ray.
        if (Physics.Raycast(ray, out hit))
            transform.LookAt(hit.point);
        else
            transform.LookAt(transform.position + ray.direction);
    }
}
