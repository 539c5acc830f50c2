/*
 * Store panel for fire, repair and medical items whose counts live in GameRecord. Update rewrites
 * the three labels every frame, so counts changed elsewhere show at once. Each use method spends
 * one item only when its count is not zero and applies its effect through UIController. Fire
 * clears after a delay, repair adds tank health and medical adds crew health.
 */
using UnityEngine;
using UnityEngine.UI;

public class Consumablestore : MonoBehaviour {
    int counter1;
    int counter2;
    int counter3;
    public Text fireremovecounttext;
    int fireremovecountvalue;
    public Text reparingcounttext;
    int reparingcountvalue;
    public Text healthcounttext;
    int healthcountvalue;
    UIController _referenceuicontroller;
    // Use this for initialization
    void Start () {
        _referenceuicontroller = FindObjectOfType<UIController>();
        fireremovecounttext.text = GameRecord.firecount.ToString();
        fireremovecountvalue = GameRecord.firecount;
        reparingcounttext.text = GameRecord.repairingcount.ToString ();
        reparingcountvalue = GameRecord.repairingcount;
        healthcounttext.text = GameRecord.medicalcount.ToString ();
        healthcountvalue = GameRecord.medicalcount;

    }
	
    // Update is called once per frame
    void Update () {
        fireremovecounttext.text = GameRecord.firecount.ToString ();
        reparingcounttext.text = GameRecord.repairingcount.ToString ();
        healthcounttext.text = GameRecord.medicalcount.ToString ();
    }
    public void Fireused()
    {
        if(GameRecord.firecount!=0)
        {
            GameRecord.firecount--;
            // The fire effect ends three seconds later through LargeFireOff; Invoke finds that
            // method by name, so renaming it breaks this call.
            Invoke ("LargeFireOff", 3f);
            Debug.Log ("fire count used" + GameRecord.firecount);
        }
        else if(GameRecord.firecount==0)
        {
            Debug.Log ("purchase more");
        }
    }
    public void Repairingused()
    {
        if(GameRecord.repairingcount!=0)
        {
            GameRecord.repairingcount--;
            // Health is raised only at 90 or below: 85 becomes 95 and the slider follows, while 95
            // stays as is; the item is spent either way.
            if (_referenceuicontroller.playerhealth <= 90) {
            _referenceuicontroller.playerhealth =10+ _referenceuicontroller.playerhealth;
            _referenceuicontroller.slectedtankslider.value = _referenceuicontroller.playerhealth;
            }
        }
        else if(GameRecord.repairingcount==0)
        {
            Debug.Log("purchase more");
        }
    }
    public void healthused()
    {
        if(GameRecord.medicalcount!=0)
        {
            GameRecord.medicalcount--;
            // Same rule with a step of 20, so only at 80 or below: 70 becomes 90 and the crew slider
            // follows, 85 is left as is, and the item is still spent.
            if (_referenceuicontroller.manhealth <= 80) {
                _referenceuicontroller.manhealth = 20 + _referenceuicontroller.manhealth;
                _referenceuicontroller.Manhealthslider.value = _referenceuicontroller.manhealth;
            }
        }
        else if(GameRecord.medicalcount==0)
        {
            Debug.Log("purchase more");
        }
    }
    public void distroycurrent()
    {
        Destroy(this.gameObject);
    }
    public void LargeFireOff()
    {
        if(_referenceuicontroller!=null)
        {
            _referenceuicontroller.largeparticaloff();
        }
        Debug.Log ("fireoff entered");
    }
}
