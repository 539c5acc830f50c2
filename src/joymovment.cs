/*
 * Offsets this object's position while a direction button is held. Each pressed method adds a
 * fixed offset and its matching release method subtracts it, so the object returns to its start
 * only if every press is followed by its own release. Straight moves use 50.9 on the y axis, and
 * the other pairs use 45.9 on one or both axes.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class joymovment : MonoBehaviour
{

    public GameObject joy;
    		
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void buttonpressed()
    {
        // Adds 50.9 to y. buttonrelease subtracts the same amount.
        Vector3 pos = transform.position;
        pos.y = pos.y + 50.9f;
        transform.position = pos;
    }

    public void buttonrelease()
    {
        Vector3 pos = transform.position;
        pos.y = pos.y - 50.9f;
        transform.position = pos;
    }

	/// <summary>
	/// Adds 45.9 to both x and y. buttonreleaseleftforward undoes it.
	/// </summary>
	public void buttonpressedleftforward()
	{
		Vector3 pos = transform.position;


		pos.y = pos.y + 45.9f;
		pos.x = pos.x + 45.9f;

		transform.position = pos;
	}

	public void buttonreleaseleftforward()
	{
		Vector3 pos = transform.position;

		pos.y = pos.y - 45.9f;
		pos.x = pos.x - 45.9f;

		transform.position = pos;
	}

	/// <summary>
	/// Adds 45.9 to x only. buttonpressedlefback moves by the same amount the opposite way, and
	/// buttonreleaseleftback undoes that move.
	/// </summary>
	public void buttonpressedleftrotate()
	{
		Vector3 pos = transform.position;

		pos.x = pos.x + 45.9f;
	
		transform.position = pos;

	}

	public void buttonreleaseleftrotate()
	{
		Vector3 pos = transform.position;
		pos.x = pos.x - 45.9f;
	
		transform.position = pos;

	}

	public void buttonpressedlefback()
	{
		Vector3 pos = transform.position;


		pos.x = pos.x - 45.9f;
	
		transform.position = pos;
	}

	public void buttonreleaseleftback()
	
		{
			Vector3 pos = transform.position;
		
			pos.x = pos.x + 45.9f;
		
			transform.position = pos;
		}

		/// <summary>
		/// Subtracts 50.9 from y, the mirror of buttonpressed.
		/// </summary>
		public void buttonpressedback()
		{
			Vector3 pos = transform.position;
			pos.y = pos.y - 50.9f;
			transform.position = pos;
		}

		public void buttonreleaseback()
		{
			Vector3 pos = transform.position;
			pos.y = pos.y + 50.9f;
			transform.position = pos;
		}

		/// <summary>
		/// Subtracts 45.9 from both x and y.
		/// </summary>
		public void buttonpressedrightback()
		{
			Vector3 pos = transform.position;


			pos.y = pos.y - 45.9f;
			pos.x = pos.x - 45.9f;

			transform.position = pos;
		}

		public void buttonreleaserightback()
		{
			Vector3 pos = transform.position;

			pos.y = pos.y + 45.9f;
			pos.x = pos.x + 45.9f;

			transform.position = pos;
		}



		/// <summary>
		/// Adds 45.9 to x and subtracts 45.9 from y.
		/// </summary>
		public void buttonpressedrightbackback()
		{
			Vector3 pos = transform.position;


			pos.y = pos.y - 45.9f;
			pos.x = pos.x + 45.9f;

			transform.position = pos;
		}

		public void buttonreleaserightbackback()
		{
			Vector3 pos = transform.position;

			pos.y = pos.y + 45.9f;
			pos.x = pos.x - 45.9f;

			transform.position = pos;
		}

		/// <summary>
		/// Subtracts 45.9 from x and adds 45.9 to y. The release method's name is spelled
		/// "buttonreleasellfoward".
		/// </summary>
		public void buttonpressedllforward()
		{
			Vector3 pos = transform.position;


			pos.y = pos.y + 45.9f;
			pos.x = pos.x - 45.9f;

			transform.position = pos;
		}

		public void buttonreleasellfoward()
		{
			Vector3 pos = transform.position;

			pos.y = pos.y - 45.9f;
			pos.x = pos.x + 45.9f;

			transform.position = pos;
		}



    
}
