using UnityEngine;

/// <summary>
/// The video-ad component that getCoinsButtonsActiveDeactive looks up; it holds no members.
/// </summary>
public class Unityaddsimplementation : MonoBehaviour {

}
