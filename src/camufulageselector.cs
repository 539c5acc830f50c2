using UnityEngine;
using UnityEngine.UI;




/// <summary>
/// Passes the chosen camouflage index to the textureswap found at start.
/// </summary>
public class camufulageselector : MonoBehaviour {



    public int camoindex;
    private textureswap _referencetextureswap;




    // Use this for initialization
    void Start () {

        _referencetextureswap = FindObjectOfType<textureswap>();

     

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Called by a UI button with the camouflage index as its argument.
    /// </summary>
    public void Btn_Mission(int index)
    {
        camoindex = index;

        

        _referencetextureswap.SetTextures(camoindex);



    }
}
