using UnityEngine;

/// <summary>
/// Turns this object to face the tank tagged PlayerTank once play has started.
/// </summary>
public class enemytanksmoothfollow : MonoBehaviour {

    float yRotation;
    public GameObject n;
    // Use this for initialization

 
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {

        if (GameRecord.isGameStarts)
		{
			// The player tank is looked up by tag every frame, and there is no null check if it is
			// missing.
			n = GameObject.FindGameObjectWithTag("PlayerTank").gameObject;
			transform.LookAt(n.transform.position);
		} 
        

    }
}
