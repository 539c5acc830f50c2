using UnityEngine;
using UnityEngine.UI;

public class BloodSplattrAlpha : MonoBehaviour {

	// Use this for initialization
    private Image _img;
    private float timeleft = 2f;
    void Start()
    {
        _img = gameObject.GetComponent<Image>();
        // Starts a two second fade to transparent once; the object is destroyed once the two
        // second timer below runs out.
        if(_img!=null)
        {
            _img.CrossFadeAlpha(0.0f, 2.0f, true);
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        if(_img!=null)
        {
            // The check runs before the decrement, so destruction lands on the frame after
            // timeleft reaches zero.
            if(timeleft<=0f)
            {
                Destroy(gameObject);
            }
            timeleft -= Time.deltaTime;
        }
	}

}
