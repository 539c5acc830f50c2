using UnityEngine;

public class DrawGizmos : MonoBehaviour {

	// Use this for initialization
	void Start () {

       
	
	}
	
	// Update is called once per frame
	void Update ()
    {


	
	}


    /// <summary>
    /// Draws a one unit sphere in the scene view only, yellow normally and white when selected.
    /// </summary>
    void OnDrawGizmos() { 
        Gizmos.color = Color.yellow; 
        Gizmos.DrawSphere(transform.position, 1f);

    } 

    void OnDrawGizmosSelected() {
        Gizmos.color = Color.white;
        Gizmos.DrawSphere(transform.position, 1f);

    }




}
