/*
 * Reskins a tank by putting one of six texture sets onto three materials. SetTextures takes an
 * index from 1 to 6 and copies entries 0 to 2 of that set onto material[0] to material[2]. Any
 * other index leaves the materials unchanged.
 */
using UnityEngine;

public class textureswap : MonoBehaviour {
   /// <summary>
   /// These are the three materials that SetTextures edits. Each Texture_n array needs at least
   /// three entries, in the same order as these materials.
   /// </summary>
   public  Material[] material;
    public GameObject[] mat;
    public Texture2D[] Texture_1;
    public Texture2D[] Texture_2;
    public Texture2D[] Texture_3;
    public Texture2D[] Texture_4;
    public Texture2D[] Texture_5;
    public Texture2D[] Texture_6;
	// Use this for initialization
	void Start () {
	
	}
    public void SetTextures(int index)
    {
        // The texture is set on the Material objects themselves, so every renderer that uses one
        // of these materials shows the new texture.
        if(index==1)
        {
           
            material [0].mainTexture= Texture_1[0];
            material[1].mainTexture = Texture_1[1];
            material[2].mainTexture = Texture_1[2];
        }
         else if (index==2)
        {
            material[0].mainTexture = Texture_2[0];
            material[1].mainTexture = Texture_2[1];
            material[2].mainTexture = Texture_2[2];
        }
        else if (index == 3)
        {
           
            material[0].mainTexture = Texture_3[0];
            material[1].mainTexture = Texture_3[1];
            material[2].mainTexture = Texture_3[2];
        }

        else if (index == 4)
        {
           
            material[0].mainTexture = Texture_4[0];
            material[1].mainTexture = Texture_4[1];
            material[2].mainTexture = Texture_4[2];
        }
        else if (index == 5)
        {
            material[0].mainTexture = Texture_5[0];
            material[1].mainTexture = Texture_5[1];
            material[2].mainTexture = Texture_5[2];
        }
        else if (index == 6)
        {
            material[0].mainTexture = Texture_6[0];
            material[1].mainTexture = Texture_6[1];
            material[2].mainTexture = Texture_6[2];
        }

    }
    // Update is called once per frame
    void Update () {
	
	}
}
