/*
 * Quits the application when the exit confirmation button calls Exitconfirmation.
 */
using UnityEngine;

public class Confirmexit : MonoBehaviour {

    public void Exitconfirmation()
    {

       
        Debug.Log("quit is confirmed");
        Application.Quit();
     
    }
}
