using UnityEngine;

/// <summary>
/// Copies the yaw of the third person camera onto this object.
/// </summary>
public class follow : MonoBehaviour {

	/// <summary>
	/// Get camera which is in third person view
	/// </summary>
	GameObject Camerathirdperson;


	/// <summary>
	/// storing its rotation value
	/// </summary>
	float yRotation;

    // Use this for initialization
    void Start () {
		/// <summary>
		/// Find third person camera game object with tag
		/// </summary>
		Camerathirdperson = GameObject.FindGameObjectWithTag("Thirdpersonfirepoint").gameObject;

	 }

	/// <summary>
	/// Keeps this object's own x and z angles and replaces only the yaw.
	/// </summary>
	public void SetValues()
	{
		if (Camerathirdperson != null) {
			/// <summary>
			/// Store the camera rotation value
			/// </summary>
			yRotation = Camerathirdperson.transform.eulerAngles.y;

			/// <summary>
			/// Apply camera rotation value to that object
			/// </summary>
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, yRotation, transform.eulerAngles.z);

			Debug.Log (transform.eulerAngles);

		}
	
	}
	// Update is called once per frame
	void LateUpdate () {

        // Runs only during active play. Each frame the object takes the camera's yaw with no
        // pitch or roll.
        if (GameRecord.isGameStarts && GameRecord.isGamePause==false && GameRecord.isGameOver==false && GameRecord.isGameComplete==false)
        {
				/// <summary>
				/// Store the camera rotation value
				/// </summary>
				yRotation = Camerathirdperson.transform.eulerAngles.y;

				/// <summary>
				/// Apply camera rotation value to that object
				/// </summary>
				transform.eulerAngles = new Vector3 (0, yRotation, 0);

		}

	}
}
