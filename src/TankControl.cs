/*
 * Raises the tank 2 units above its Start position over one second of holding Space.
 */
using UnityEngine;

public class TankControl : MonoBehaviour {

    public GameObject tank;
    Vector3 startposition, endposition;
    float currenttime, distance = 2.0f, lerptime = 1f;
    // variable for keyhit
    bool keyhit = false;
    void Start()
    {
        startposition = tank.transform.position;
        endposition = tank.transform.position + Vector3.up * distance;
    }
    void Update()
    {
        if (Input.GetKey(KeyCode.Space))
        {
            keyhit = true;
            if (keyhit == true)
            {
                currenttime += Time.deltaTime;
                if (currenttime > lerptime)
                {
                    // Clamping keeps moveAmounts at most 1. After 0.5 s held it is 0.5 and the
                    // tank sits 1 unit up; after 1.5 s it stays at 2 units. Releasing Space does
                    // not reset currenttime, so the next hold continues from there, along the line
                    // fixed in Start.
                    currenttime = lerptime;
                }
                float moveAmounts = currenttime / lerptime;
                tank.transform.position = Vector3.Lerp(startposition, endposition, moveAmounts);
            }

        }
    }
}
