/*
 * Shows one showroom tank at a time. Start loads every prefab in the MenutanksPrefabs resources
 * folder, places a scaled copy of each under the object named Tanklist, and keeps the copies,
 * hidden, in Tanklist. Nextbutton and previsiousbutton share index: each hides the shown tank,
 * moves index with wraparound, shows the new tank and toggles the arrow buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Tankselector : MonoBehaviour
{
	SoundManager _referenceforsoundmanager;
	Fortankselection _fortankselection;
	public GameObject rightbutton, leftbutton;  //buttons to the right and left of tank, that help you switches the tanks in the showroom
	public GameObject popup;
	/// <summary>
	/// Position in Tanklist of the tank on display.
	/// </summary>
	public int index =1;
	public List<GameObject> Tanklist;
	int count;
	
	
	// Use this for initialization
	void Start () {
		
		// The click handlers check this reference for null, so the buttons still work without
		// playing a sound.
		_referenceforsoundmanager = GameObject.FindGameObjectWithTag("SoundManager")?.GetComponent<SoundManager>();
		_fortankselection = FindObjectOfType<Fortankselection>();
		leftbutton.gameObject.SetActive(false);
		GameObject[] tankprefabs = Resources.LoadAll<GameObject>("MenutanksPrefabs");  //tank prefab fro showroom
		foreach (GameObject tank in tankprefabs)
		{
			var _instantiatedtankpefab=Instantiate(tank);  //instantiating the tank
			_instantiatedtankpefab.transform.SetParent(GameObject.Find("Tanklist").transform);
			_instantiatedtankpefab.transform.localScale=new Vector3(2.7893f,2.7893f,2.7893f);
			_instantiatedtankpefab.transform.localPosition=new Vector3(0f, 1f, 0f);
			Tanklist.Add(_instantiatedtankpefab);
			_instantiatedtankpefab.SetActive(false);
			

		}
		Tanklist[index].gameObject.SetActive(true);
		
		
	}

	// Update is called once per frame
	void Update () {
		


		


	}
	public void crossbutton(){
		if(_referenceforsoundmanager!=null)
		{
		
            
            _referenceforsoundmanager.OnButtonClick();
        }
		

		popup.gameObject.SetActive(false);

	}
	


	public void Nextbutton()
	{
		if(_referenceforsoundmanager!=null)
		{
		
            
            _referenceforsoundmanager.OnButtonClick();
        }
			
			
		leftbutton.gameObject.SetActive(true);
		// The current tank is hidden before index moves, so only one tank is visible at a time.
		// With five tanks, index 4 wraps to 0.
		Tanklist[index].gameObject.SetActive(false);
		if(index==Tanklist.Count-1)
		{
			index=0;
		}
		else{
			index+=1;
			Debug.Log("next"+index);
			// Reaching index 4 hides the right arrow, and previsiousbutton shows it again.
			if(index==4){
				rightbutton.gameObject.SetActive(false);
			}
		}
		Tanklist[index].gameObject.SetActive(true);
		
		
	}
	
	public void previsiousbutton()
	{
		if(_referenceforsoundmanager!=null)
		{
		
            
            _referenceforsoundmanager.OnButtonClick();
        }
		rightbutton.gameObject.SetActive(true);
		Tanklist[index].gameObject.SetActive(false);
		// Stepping back from 0 wraps to the last tank, for example 4 with five tanks.
		if(index==0)
		{
			index=(Tanklist.Count-1);
		}
		else{
			index-=1;
			Debug.Log("previous"+index);
			if(index==0){
				leftbutton.gameObject.SetActive(false);
			}
		}
		Tanklist[index].gameObject.SetActive(true);
	}



}
