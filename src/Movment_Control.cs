/*
 * Moves and turns the GameObject it is attached to, driven by eight held-button flags. Each flag
 * is set by a press method and cleared by its matching release method. Update applies at most one
 * action per frame, and only while a game has started and is not paused, over or complete.
 * Movement is along the local x axis and turning is about y.
 */
using UnityEngine;

public class Movment_Control : MonoBehaviour {
    /// <summary>
    /// The flags are independent, so two may be true at once. Update's else-if chain then picks the
    /// first true one in this order: forward, back, forward-left, back-left, forward-right,
    /// back-right, rotate-left, rotate-right.
    /// </summary>
    bool isforward, isback, isforwardright, isforwardleft, isbackright, isbackleft, isrotateright, isrotateleft;
    /// <summary>
    /// Sets both rates: 10 units per second of travel, and speed times 3 (30 degrees per second) of
    /// turning. At 50 frames per second that is 0.2 units and 0.6 degrees per frame.
    /// </summary>
    float speed = 10f;
    public GameObject[] Tanks;

    /// <summary>
    /// Replaces slot 2 of Tanks with the object tagged PlayerTank, so Tanks needs at least three
    /// elements.
    /// </summary>
    public void SetValues()
    {
        Tanks[2] = GameObject.FindGameObjectWithTag("PlayerTank");
    }
    


    void Update()
    {
       
	 
        if(GameRecord.isGameStarts)
        {
            if (GameRecord.isGamePause == false && GameRecord.isGameOver == false && GameRecord.isGameComplete == false)
            {
                if(isforward == true)
                {
                    Debug.Log("f");
                    // Translate works in local space by default, so forward means along the
                    // object's own x axis, whichever way it faces.
                    transform.Translate(speed * Time.deltaTime, 0, 0);
                }
                
                else if(isback)
                {
                    Debug.Log("b");
                    transform.Translate(-speed * Time.deltaTime, 0, 0);
                }
                else  if(isforwardleft)
                {
                    Debug.Log("fl1");
                    transform.Translate(speed * Time.deltaTime, 0, 0);
                    transform.Rotate(0, -speed *3* Time.deltaTime, 0);
                }
                else if(isbackleft)
                {
                    Debug.Log("bl");

                    transform.Translate(-speed * Time.deltaTime, 0, 0);
                    // Reversing flips the turn sign: back-left turns by a positive angle, while
                    // forward-left turns by a negative one.
                    transform.Rotate(0, speed *3* Time.deltaTime, 0);
                }
                else if(isforwardright)
                {
                    Debug.Log("fl2");

                    transform.Translate(speed * Time.deltaTime, 0, 0);
                    transform.Rotate(0, speed *3* Time.deltaTime, 0);
                }
                else if(isbackright)
                {
                    Debug.Log("br");

                    transform.Translate(-speed * Time.deltaTime, 0, 0);
                    transform.Rotate(0, -speed *3* Time.deltaTime, 0);
                }
                else if(isrotateleft)
                {
                    Debug.Log("rl");

                  

                    transform.Rotate(0,-speed*3*Time.deltaTime,0);
                }
                else if(isrotateright)
                {
                    Debug.Log("rr");
                    transform.Rotate(0, speed *3* Time.deltaTime, 0);
                }
            }
        }
       
	}
    public void isforwardpress()
    {
        isforward = true;
    }
    public void isforwardrelease()
    {
        isforward = false;
    }
    public void isbackpress()
    {
        isback = true;
    }
    public void isbackrelease()
    {
        isback = false;
    }
    public void isforwardrightpress()
    {
        isforwardright = true;
    }
    public void isforwardrightrelease()
    {
        isforwardright = false;
    }
    public void isforwardleftpress()
    {
        isforwardleft = true;
    }
    public void isforwardleftrealease()
    {
        isforwardleft = false;
    }
    public void isbackrightpress()
    {
        isbackright = true;
    }
    public void isbackrightrealease()
    {
        isbackright = false;
    }
    public void isbackleftpress()
    {
        isbackleft = true;
    }
    public void isbackleftrealease()
    {
        isbackleft = false;
    }
    public void isrotaterightpress()
    {
        isrotateright = true;
    }
    public void isrotaterightrealease()
    {
        isrotateright = false;
    }
    public void isrotateleftpress()
    {
        isrotateleft = true;
    }
    public void isrotateleftrealease()
    {
        isrotateleft = false;
    }

}
