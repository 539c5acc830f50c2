using UnityEngine;

/// <summary>
/// Marks a tank spawn point; GamePlayController.tankcreater gets or adds it and returns it.
/// </summary>
public class Tankclass : MonoBehaviour {

}
