/*
 * Keeps this object, usually a camera, a fixed distance behind the object tagged PlayerTank,
 * easing its yaw and height toward the tank each frame while play is running. Start and SetValues
 * both look the tank up by tag, so an object with that tag must exist when they run.
 */
using UnityEngine;

public class Smoothfollow : MonoBehaviour {
	//movement
	public Transform target;
    public GameObject tank;
	public float distance = 10f;
	public float height = 5f;
	public float heightDamping = 2f;
	public float rotationDamping = 3f;
	// Use this for initialization
	void Start () {

        tank = GameObject.FindGameObjectWithTag("PlayerTank").gameObject;
    }

    public void SetValues()
    {
        tank = GameObject.FindGameObjectWithTag("PlayerTank").gameObject;
    }
    // Update is called once per frame
    void Update () {
         
       
          if (GameRecord.isGameStarts == true)
        {
            if (GameRecord.isGamePause == false && GameRecord.isGameOver == false && GameRecord.isGameComplete == false)
            {

                float wantedRotationAngle = tank.transform.eulerAngles.y;
                float wantedHeight = tank.transform.position.y + height;

                float currentRotationalAngle = transform.eulerAngles.y;
                float currentHeight = transform.position.y;

                // LerpAngle takes the short way round: going from 350 to 10 degrees, it passes
                // through 0. With rotationDamping 3 and a 0.02 s frame, t is 0.06, so each frame
                // closes 6% of the remaining gap.
                currentRotationalAngle = Mathf.LerpAngle(currentRotationalAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

                currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

                Quaternion currentRotation = Quaternion.Euler(0, currentRotationalAngle, 0);

                transform.position = tank.transform.position;
                // Example: at yaw 0 with distance 10, this places the object 10 units along -z
                // from the tank, before its height is replaced by the smoothed value.
                transform.position -= currentRotation * Vector3.forward * distance;

                transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
            }
        }
                 
	}
}
