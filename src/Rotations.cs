/*
 * Turns this object about y by each frame's horizontal mouse axis value.
 */
using UnityEngine;

public class Rotations : MonoBehaviour {
    public float movementspeed = 5f;

    void Start () {

    }

    void Update () {
        float mouseX = Input.GetAxis("Mouse X");
        transform.Rotate(0, mouseX, 0);
    }
}
