/*
 * Rotates the attached transform from pointer input while the game is running: mouse axes on the
 * Windows player, and touch drags inside the left part of the screen on other platforms. Input is
 * only read while mousetrigger is set, and istriggerpressed and istriggerrelease toggle it. Each
 * frame the drag is added to the stored yaw and pitch, clamped, and turned into quaternions. These
 * are applied on top of the local rotation captured in Start, so Start must run before any input
 * takes effect.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


public class ThirdpersonControl: MonoBehaviour
{

	/// <summary>
	/// Divides the pixel size by dots per inch to get width and height in inches, then takes the
	/// hypotenuse; a 1920 by 1080 screen at 400 dpi gives 4.8 and 2.7, so about 5.5 inches. The
	/// Android caller checks that Screen.dpi is above zero before calling this.
	/// </summary>
	public static float DeviceDiagonalSizeInInches()
	{
		float screenWidth = Screen.width/ Screen.dpi;
		float screenHeight = Screen.height/ Screen.dpi;
		float diagonalInches = Mathf.Sqrt(Mathf.Pow(screenWidth, 2) + Mathf.Pow(screenHeight, 2));
		
		Debug.Log("Getting device inches: " + diagonalInches);
		return diagonalInches;
	}

	void Update()
	{    
        if (GameRecord.isGameStarts && !GameRecord.isGamePause && !GameRecord.isGameOver && !GameRecord.isGameComplete)
       {
            if (Application.platform == RuntimePlatform.WindowsPlayer)
            {
                if (mousetrigger)
                {

                    if (axes == RotationAxes.MouseXAndY)
                    {
                        rotationX += Input.GetAxis("Mouse X") * sensitivityX;
                        rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
                        rotationX = ClampAngle(rotationX, minimumX, maximumX);
                        rotationY = ClampAngle(rotationY, minimumY, maximumY);
                        Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                        Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, -Vector3.right);
                        // The offsets are applied on top of the starting local rotation, so the
                        // stored angles stay relative to it.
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
                        // Turning by -rotationY about right matches turning by rotationY about
                        // -right, so pitch has the same sign as in the two-axis mode.
                        Quaternion yQuaternion = Quaternion.AngleAxis(-rotationY, Vector3.right);
                        transform.localRotation = originalRotation * yQuaternion;
                    }
                }
            }
            else
            {
                if (mousetrigger)
                {
                    // Every touch inside rectRotate adds its own frame delta, so two fingers
                    // dragging together rotate about twice as far as one.
                    for (int i = 0; i < Input.touchCount; i++)
                    {
                        if (rectRotate.Contains(Input.GetTouch(i).position))
                        {
                            if (axes == RotationAxes.MouseXAndY)
                            {
                                // Android screens over 6.5 inches divide sensitivity by 5 instead
                                // of 11: with the default 15, a 10 pixel drag adds 30 degrees
                                // there and about 13.6 degrees elsewhere. The diagonal is
                                // recomputed and logged for every touch on every frame.
                                if (Application.platform == RuntimePlatform.Android && Screen.dpi > 0 && DeviceDiagonalSizeInInches() > 6.5f)
                                {
                                    rotationX += Input.GetTouch(i).deltaPosition.x * (sensitivityX / 5);
                                    rotationY += Input.GetTouch(i).deltaPosition.y * (sensitivityY / 5);
                                }
                                else
                                {
                                    rotationX += Input.GetTouch(i).deltaPosition.x * (sensitivityX / 11);
                                    rotationY += Input.GetTouch(i).deltaPosition.y * (sensitivityY / 11);
                                }

                                rotationX = ClampAngle(rotationX, minimumX, maximumX);
                                rotationY = ClampAngle(rotationY, minimumY, maximumY);
                                Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                                Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, -Vector3.right);
                                // Touch and mouse both set localRotation.
                                transform.localRotation = originalRotation * xQuaternion * yQuaternion;
                            }
                            else if (axes == RotationAxes.MouseX)
                            {
                                // The single-axis touch modes always use the divisor 11, whatever
                                // the screen size.
                                rotationX += Input.GetTouch(i).deltaPosition.x * (sensitivityX / 11);
                                rotationX = ClampAngle(rotationX, minimumX, maximumX);
                                Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                                transform.localRotation = originalRotation * xQuaternion;
                            }
                            else
                            {
                                rotationY += Input.GetTouch(i).deltaPosition.y * (sensitivityY / 11);
                                rotationY = ClampAngle(rotationY, minimumY, maximumY);
                                Quaternion yQuaternion = Quaternion.AngleAxis(-rotationY, Vector3.right);
                                transform.localRotation = originalRotation * yQuaternion;
                            }
                        }
                    }   
                }
            }
        }
    }
	public enum RotationAxes {	
		MouseXAndY = 0,			
		MouseX = 1,
		MouseY = 2			
	}
	
	public RotationAxes axes = RotationAxes.MouseXAndY;
	
	public float sensitivityX = 15F;
	public float sensitivityY = 15F;
	private float time = 0.0f;
	
	public float minimumX = -360F;
	public float maximumX = 360F;
	
	public float minimumY = -60F;
	public float maximumY = 60F;
	
	/// <summary>
	/// Yaw and pitch offsets in degrees, accumulated across frames and measured from
	/// originalRotation rather than as absolute angles.
	/// </summary>
	private float rotationX = 0F;
	private float rotationY = 0F;
	private Quaternion originalRotation;
    /// <summary>
    /// False by default, so no rotation happens until istriggerpressed is called.
    /// </summary>
    bool mousetrigger;

	/// <summary>
	/// The left 85 percent of the screen takes rotate touches, leaving the right strip for buttons.
	/// The size is read once, when the component starts.
	/// </summary>
	private Rect rectRotate;

	void Start()
	{
        time = GameRecord.time; 
		originalRotation = transform.localRotation;
		// The width is 85 percent of the screen, for example 1632 of 1920 pixels; the rect starts
		// at the bottom left corner, which is the same origin that touch positions use.
		rectRotate = new Rect(0, 0, Screen.width - Screen.width * 0.15f, Screen.height);
	}

    /// <summary>
    /// Only an angle exactly equal to -360 or 360 is turned into 0 before clamping; any other value
    /// is just clamped, so 364 with the default limits becomes 360.
    /// </summary>
    public static float ClampAngle(float angle, float min, float max)
    {
        if (angle == -360F)
            angle += 360F;
        if (angle == 360F)
            angle -= 360F;
        return Mathf.Clamp(angle, min, max);
    }

    public void istriggerpressed() {
        mousetrigger = true;
    }
    public void istriggerrelease() {
        mousetrigger = false;
    }
}
