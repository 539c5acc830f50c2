using UnityEngine;

public class Force : MonoBehaviour {

    Rigidbody rig;

    public GameObject obj;

	// Use this for initialization
	void Start ()
    {

        rig = gameObject.GetComponent<Rigidbody>();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter(Collision collision)
    {

      
       // Any collision removes the bullet object and clears the flag so another shot may be fired.
       Destroy(obj);                
        GameRecord.gobulletflag = false;

    }
}
