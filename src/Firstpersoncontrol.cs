/*
 * Rotates this object from drag input: mouse drags with the left button in the Windows editor, and
 * touch drags on the left of the screen everywhere else. Drag deltas add to yaw and pitch angles,
 * which are clamped and applied on top of the local rotation captured in Start. The axes field
 * picks both angles or only one.
 */
using UnityEngine;

public class Firstpersoncontrol : MonoBehaviour
{
    float time;

    public enum RotationAxes 
    { 
        MouseXAndY = 0,
        MouseX = 1,
        MouseY = 2
    }
    public float sensitivityX = 15F;
    public float sensitivityY = 15F;
    public float minimumX = -360F;
    public float maximumX = 360F;
    public float minimumY = -60F;
    public float maximumY = 60F;
    float rotationX = 0F;
    float rotationY = 0f;
    Quaternion originalRotation;
    public RotationAxes axes = RotationAxes.MouseXAndY;

    /// <summary>
    /// The touch area covers the left 85% of the screen. Touches in the right 15% do not rotate the
    /// view. It is set in Start, so it uses the screen size then and does not track later
    /// resolution changes.
    /// </summary>
    Rect rectRotate;

    /// <summary>
    /// Get inches of the Mobile Device
    /// </summary>
    /// <returns>inches</returns>
    public static float DeviceDiagonalSizeInInches()
    {
        // Physical size in inches is pixels divided by dots per inch. For example, 1080 by 1920 at
        // 320 dpi gives 3.375 by 6 inches and a diagonal of about 6.88. A dpi of 0 would make
        // these infinite, and the caller checks Screen.dpi > 0 before calling.
        float screenWidth = Screen.width / Screen.dpi;
        float screenHeight = Screen.height / Screen.dpi;
        float diagonalInches = Mathf.Sqrt(Mathf.Pow(screenWidth, 2) + Mathf.Pow(screenHeight, 2));
        Debug.Log("Getting device inches: " + diagonalInches);
        return diagonalInches;
    }

    // Update is called once per frame
    void Update()
    {
        // Only the Windows editor uses the mouse. Every other platform, including editors on other
        // systems, takes the touch path.
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            // Rotation changes only while the left button is held.
            if (Input.GetMouseButton(0))
            {
                if (axes == RotationAxes.MouseXAndY)
                {
                    rotationX += Input.GetAxis("Mouse X") * sensitivityX;
                    rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
                    rotationX = ClampAngle(rotationX, minimumX, maximumX);
                    rotationY = ClampAngle(rotationY, minimumY, maximumY);
                    Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                    Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, -Vector3.right);

                    // Pitch is applied about the object's side axis after the yaw, so it tilts the
                    // same way whatever the heading.
                    transform.localRotation = originalRotation * xQuaternion * yQuaternion;

                }
                else if (axes == RotationAxes.MouseX)
                {
                    rotationX += Input.GetAxis("Mouse X") * sensitivityX;
                    rotationX = ClampAngle(rotationX, minimumX, maximumX);
                    Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                    transform.localRotation = originalRotation * xQuaternion;
                }
                else
                {
                    rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
                    rotationY = ClampAngle(rotationY, minimumY, maximumY);
                    Quaternion yQuaternion = Quaternion.AngleAxis(-rotationY, Vector3.right);
                    transform.localRotation = originalRotation * yQuaternion;
                }
            }
        }
        else
        {
            // Each touch inside the area adds its own delta, so two fingers dragging together turn
            // the view by the sum.
            for (int i = 0; i < Input.touchCount; i++)
            {
                if (rectRotate.Contains(Input.GetTouch(i).position))
                {
                    if (axes == RotationAxes.MouseXAndY)
                    {
                        // On Android screens larger than 6.5 inches, deltas are scaled by frame
                        // time. Take sensitivity 15 and a 20 pixel drag at 0.016 s: 20 × 15/13 ×
                        // 0.016 × 10 ≈ 3.7 degrees here, against 20 × 15/11 ≈ 27.3 degrees on the
                        // other path.
                        if (Application.platform == RuntimePlatform.Android && Screen.dpi > 0 && DeviceDiagonalSizeInInches() > 6.5f)
                        {
                            rotationX += Input.GetTouch(i).deltaPosition.x * (sensitivityX / 13f) * Time.deltaTime * 10f;
                            rotationY += Input.GetTouch(i).deltaPosition.y * (sensitivityY / 13f) * Time.deltaTime * 10f;
                        }
                        else
                        {
                            rotationX += Input.GetTouch(i).deltaPosition.x * (sensitivityX / 11F);
                            rotationY += Input.GetTouch(i).deltaPosition.y * (sensitivityY / 11F);
                        }
                        rotationX = ClampAngle(rotationX, minimumX, maximumX);
                        rotationY = ClampAngle(rotationY, minimumY, maximumY);
                        Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                        Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, -Vector3.right);

                        // Touch and mouse both set localRotation, starting from the local rotation
                        // captured in Start.
                        transform.localRotation = originalRotation * xQuaternion * yQuaternion;
                    }
                    else if (axes == RotationAxes.MouseX)
                    {
                        // The single-axis touch modes use the same divisor as the small-screen path.
                        rotationX += Input.GetTouch(i).deltaPosition.x * (sensitivityX / 11F);
                        rotationX = ClampAngle(rotationX, minimumX, maximumX);
                        Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                        transform.localRotation = originalRotation * xQuaternion;
                    }
                    else
                    {
                        rotationY += Input.GetTouch(i).deltaPosition.y * (sensitivityY / 11F);
                        rotationY = ClampAngle(rotationY, minimumY, maximumY);
                        Quaternion yQuaternion = Quaternion.AngleAxis(-rotationY, Vector3.right);
                        transform.localRotation = originalRotation * yQuaternion;
                    }
                }
            }
        }
    }

    void Start()
    {
        time = GameRecord.time;
        // Baseline for every later rotation. Changes made to localRotation elsewhere after Start
        // are overwritten on the next drag.
        originalRotation = transform.localRotation;
        rectRotate = new Rect(0, 0, Screen.width - Screen.width * 0.15f, Screen.height);
    }

    /// <summary>
    /// Values exactly at ±360 become 0, the same heading, before the clamp. With the default yaw
    /// bounds, a yaw pushed to 365 is clamped to 360; on the next frame that adds nothing it
    /// becomes 0, so later drags can turn further. The pitch bounds of ±60 never reach this wrap.
    /// </summary>
    public static float ClampAngle(float angle, float min, float max)
    {
        if (angle == -360F)
        {
            angle += 360F;
        }
        if (angle == 360F)
        {
            angle -= 360F;
        }
        return Mathf.Clamp(angle, min, max);
    }
}
