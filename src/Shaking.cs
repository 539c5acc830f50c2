/*
 * Shakes this object's local rotation around its starting pose with a random offset that decays
 * over time, driven by a coroutine. Each ShakeCamera call adds to the current amount and duration,
 * so overlapping shakes stack. While a shake is running, the coroutine picks up the new values
 * instead of a second one starting. Update samples the rotation whenever the UIController's
 * Camerashaking flag is set and then clears the flag; smooth mode lerps from that sample.
 */
using UnityEngine;
using System.Collections;

public class Shaking : MonoBehaviour {
    public bool debugMode;
	public float shakeAmount;
	public float shakeDuration;
	Vector3 updatetransformt;
	Quaternion updatetransformr;
	float shakePercentage;
	float startAmount;
	float startDuration;
	bool isRunning = false;
	public bool smooth;
	public float smoothAmount = 5f;
	UIController _referenceuicontroller;

	void Start () {
        if (debugMode) {
            ShakeCamera();
        }
		_referenceuicontroller = FindObjectOfType<UIController> ();
	}

    void ShakeCamera()
    {
        startAmount = shakeAmount;
        startDuration = shakeDuration;
        if (!isRunning)
            StartCoroutine(Shake());
    }

    public void ShakeCamera(float amount, float duration) {
		shakeAmount += amount;
		startAmount = shakeAmount;
		shakeDuration += duration;
		startDuration = shakeDuration;
		if(!isRunning)
		StartCoroutine(Shake());
	}

	void Update(){
		if(_referenceuicontroller.Camerashaking==true){
			updatetransformr = transform.localRotation;
		}
		_referenceuicontroller.Camerashaking = false;
	}
	IEnumerator Shake()
	{
		isRunning = true;
		
		Quaternion startRot = transform.localRotation;
        
		// Each frame the duration loses a deltaTime fraction of itself, so at 60 fps a duration of
		// 1 drops to about 0.983. The amount scales with duration over startDuration. Once the
		// duration is below 0.01 the loop ends and startRot is restored.
		while (shakeDuration > 0.01f)
		{

			Vector3 rotationAmount = Random.insideUnitSphere * shakeAmount;
			rotationAmount.z = 0;//Don't change z axis so the screen doesn't tilt
			
			shakePercentage = shakeDuration / startDuration;//We'll use this to gradually decrease the shake amount.
			
			shakeAmount = startAmount * shakePercentage;//Set the new shake amount
			
			shakeDuration = Mathf.Lerp(shakeDuration, 0, Time.deltaTime);//Decrease shake Duration over time.
			if (smooth){
				transform.localRotation = startRot * Quaternion.Lerp(updatetransformr, Quaternion.Euler(rotationAmount), Time.deltaTime * smoothAmount);
			}
			else{
			transform.localRotation = startRot * Quaternion.Euler(rotationAmount);//Set the local rotation the be the rotation amount.
			}
			yield return null;
		}
		transform.localRotation = startRot;
		isRunning = false;
		
	}
}
