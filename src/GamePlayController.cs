/*
 * Sets up the gameplay scene and drives the player tank from on-screen button events. Awake builds
 * the tank prefab path from GameRecord.SelectedTank. Start enables the mission object for
 * GameRecord.SelectedMIssion, applies that mission's lighting and weather, spawns the tank through
 * tankcreater (which stores it in the tank field), prepares the cameras and raises
 * GameRecord.isGameStarts. Press methods set private motion flags and release methods clear them.
 * Each frame while the GameRecord flags say play is running, Update turns every set flag into
 * movement and mirrors it in the public particle, arrow and belt flags.
 */
using UnityEngine;
using System.IO;

public class GamePlayController : MonoBehaviour
{

    /// <summary>
    /// Public motion indicators: each frame, Update sets the ones that match every active movement,
    /// and the release methods clear them.
    /// </summary>
    public bool particalon; 
    public bool arrowonf ;
    public bool arrowonb ; 
    public bool arrowonfl; 
    public bool arrowonfr;
    public bool arrowonbr;
    public bool arrowonbl;
    public bool arrowrotateright ;
    public bool arrowroatetleft ;

    public bool beltmove;
    public bool beltmoveback;
    
    public GameObject rain;
    public GameObject  sparks;

    
    /// <summary>
    /// Travel speed in units per second. Turning uses speed times 3, which is 24 degrees per
    /// second.
    /// </summary>
    private float speed = 8f;
    private float speedr = 0.8f;
    private float CarBooster;

    public Material skybox2;
    public Material skybox3;
    
    
    /// <summary>
    /// Held-button flags that the press and release methods write and Update reads. Several can be
    /// true at once, and their moves then add up in the same frame.
    /// </summary>
    private bool goNitros = false;
    private bool isforward=false;
    private bool isback=false;
    private bool isforwardright=false;
    private bool isforwardleft=false;
    private bool isbackright=false;
    private bool isbackleft=false;
    private bool isrotateright=false;
    private bool isrotateleft=false;

    public string display;
    SoundManager _referenceforsoundmanager;

    firing _reffiring;
    Smoothfollow _refsmoothfollow;
    public GameObject[] missions;
    public GameObject tank;
    /// <summary>
    /// Resource path of the tank prefab; Awake fills it in and Start uses it.
    /// </summary>
    public static string playerpath;



      static string datapath = string.Empty;

        /// <summary>
        /// Awake runs before Start, so playerpath is ready when Start spawns the tank. For example,
        /// SelectedTank 2 gives Prefabs/TankPrefab_2, which Resources.Load looks up inside a
        /// Resources folder.
        /// </summary>
        void Awake()
        {
            playerpath = "Prefabs/TankPrefab_" + GameRecord.SelectedTank;
            Debug.Log("GameRecord.SelectedTank" + GameRecord.SelectedTank);
            datapath = Path.Combine(Application.dataPath, "Resources/tank.xml");


        }



        // Use this for initialization
      void Start ()   
    {
        // Clears the indicator flags so that none show when the scene starts.
        arrowonf = false;
          arrowonb= false; 
         arrowonfl= false; 
        arrowonfr = false;
        arrowonbr = false;
        arrowonbl = false;
        arrowrotateright= false;
         arrowroatetleft= false;
          particalon= false;



        // The tag lookups replace any objects assigned in the inspector; the mission branches
        // below switch them on or off.
        rain = GameObject.FindWithTag("Rainstop");
        sparks = GameObject.FindWithTag("sparksStop");
        

		//getting reference to SoundManager
        _referenceforsoundmanager = GameObject.FindGameObjectWithTag("SoundManager")?.GetComponent<SoundManager>();

		// The loop starts at 1, so missions[0] keeps its scene state; then the selected index is
		// enabled. With SelectedMIssion 2 and four entries, entries 1 to 3 are disabled and entry
		// 2 is enabled again. SelectedMIssion must be a valid index into missions.
		for(int i =1;i<(missions.Length);i++)
		{
			missions[i].gameObject.SetActive(false);
		}
		missions[GameRecord.SelectedMIssion].gameObject.SetActive(true);
        Debug.Log("GameRecord.SelectedMIssion = " + GameRecord.SelectedMIssion);

        // Missions 1 to 3 each set fog, ambient light and weather. Any other value keeps the
        // scene's own render settings and leaves rain and sparks as they were.
        if (GameRecord.SelectedMIssion == 1)
        {
            RenderSettings.fog = true;
            RenderSettings.skybox = skybox3;
            RenderSettings.ambientIntensity = 1.14f;
            RenderSettings.ambientLight = new Color(0.33f, 0.32f, 0.32f, 1f);
            RenderSettings.fogColor = new Color(0.30f, 0.30f, 0.30f, 1f);
            RenderSettings.fogDensity = 0.003f;

            rain.SetActive(true);
            sparks.SetActive(false);

        }

        else if (GameRecord.SelectedMIssion == 2)
        {

            RenderSettings.fog = true;
            RenderSettings.skybox = skybox2;
            RenderSettings.ambientIntensity = 1.14f;
            RenderSettings.ambientLight = new Color(0.92f, 0.63f, 0.55f, 1f);
            RenderSettings.fogDensity = 0f;
            rain.SetActive(false);
            sparks.SetActive(false);

        }


        else if (GameRecord.SelectedMIssion == 3)
        {


            // Mission 3 assigns no skybox, so the current one stays.
            RenderSettings.fog = true;
            RenderSettings.ambientIntensity = 1.03f;
            RenderSettings.ambientLight = new Color(0.83f, 0.86f, 0.86f, 1f);
            RenderSettings.fogColor = new Color(0.30f, 0.30f, 0.30f, 1f);
            RenderSettings.fogDensity = 0.004f;
            rain.SetActive(false);
            sparks.SetActive(true);


        }

		//setting the reference
		_reffiring = GameObject.FindObjectOfType<firing>().GetComponent<firing>();
        // tankcreater places the tank on the selected mission's anchor object at local zero.
        // Health is reset to 100 after the spawn.
        tankcreater(playerpath, new Vector3(0f, 0f, 0f), Quaternion.identity);
        GameRecord.Tankhealth = 100;
        Debug.Log("time" + GameRecord.time);


        _reffiring.cameraset();
		GameObject.FindObjectOfType<Smoothfollow>().SetValues();
		GameObject.FindObjectOfType<Smoothfollowthirdperson>().SetValues();
        // Raised last, after the spawn and camera setup; Update moves the tank only while this is
        // true.
        GameRecord.isGameStarts = true;

        
    }

	
	// Update is called once per frame
	void Update () {

        // Movement runs only while play has started and is not paused, over or complete. Otherwise
        // held flags stay set, but nothing moves.
        if(GameRecord.isGameStarts == true && GameRecord.isGamePause == false && GameRecord.isGameOver == false && GameRecord.isGameComplete == false)
        {
            {
                // Each flag is checked on its own, so combined presses add up. Translate uses the
                // tank's local X axis as forward. At 60 frames per second deltaTime is about
                // 0.0167, which gives 8 × 0.0167 ≈ 0.13 units of travel and 24 × 0.0167 ≈ 0.4
                // degrees of turn per frame.
                if (isforward == true)
                {
                   tank.transform.Translate((speed * Time.deltaTime), 0, 0);
                    particalon = true;
                    arrowonf = true; 
                    beltmove = true;
                }
                if (isback == true)
                {

                    tank.transform.Translate(-(speed * Time.deltaTime), 0, 0);
                    particalon = true; 
                    arrowonb = true; 
                    beltmoveback = true;
                }
                // Forward-left turns by a negative Y angle, while back-left below uses a positive
                // one, so the turn direction flips when reversing.
                if (isforwardleft == true)
                {
                    tank.transform.Translate((speed * Time.deltaTime), 0, 0);
                    tank.transform.Rotate(0, (-(speed) * 3.0f) * Time.deltaTime, 0);
                    particalon = true; 
                    beltmove = true;
                    arrowonfl = true;
                }
                if (isbackleft == true)
                {
                   tank.transform.Translate(-(speed * Time.deltaTime), 0, 0);
                   tank.transform.Rotate(0, ((speed * 3.0f) * Time.deltaTime), 0);
                    particalon = true; 
                    beltmoveback = true;
                    arrowonbl = true;
                }
                if (isforwardright == true)
                {
                    tank.transform.Translate((speed * Time.deltaTime), 0, 0);
                    tank.transform.Rotate(0, ((speed * 3.0f) * Time.deltaTime), 0);
                    particalon = true;
                    arrowonfr = true; 
                    beltmove = true;
                }
                if (isbackright == true)
                {
                   tank.transform.Translate((-speed) * Time.deltaTime, 0, 0);
                   tank.transform.Rotate(0, (-(speed) * 3.0f) * Time.deltaTime, 0);
                    particalon = true; 
                    arrowonbr = true; 
                    beltmoveback = true;
                }
                // Rotating in place turns without moving and sets beltmove, not beltmoveback.
                if (isrotateleft == true)
                {
                   tank.transform.Rotate(0, (-(speed) * 3.0f) * Time.deltaTime, 0);
                    particalon = true; 
                    arrowroatetleft = true; 
                    beltmove = true;
                }
                if (isrotateright == true)
                {
                    tank.transform.Rotate(0, ((speed * 3.0f) * Time.deltaTime), 0);
                    particalon = true; 
                    arrowrotateright = true; 
                    beltmove = true;
                }
            }
        }
        
   }

    
    /// <summary>
    /// Forward, back and the four diagonal presses play the engine sound; the two rotate presses
    /// play the rotation sound instead.
    /// </summary>
    public void isforwardpress()
    {
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.Tankenginefunc();
        }
        
        isforward = true;
    }
    /// <summary>
    /// Each release clears its own arrow flag and also the shared particalon, beltmove and
    /// beltmoveback. If another button is still held, Update sets the flags that button uses again
    /// on the next running frame.
    /// </summary>
    public void isforwardrelease()
    {
        isforward = false;
        particalon = false; 
        arrowonf= false; 
        beltmove = false; 
        beltmoveback = false;
    }

    public void isbackpress()
    {
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.Tankenginefunc();
        }
        isback = true;
    }
    public void isbackrelease()
    {
        isback=false;
        particalon = false; 
        arrowonb= false; 
        beltmove = false; 
        beltmoveback = false;
    }

    public void isforwardrightpress()
    {
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.Tankenginefunc();
        }
        isforwardright = true;
    }
    public void isforwardrightrelease()
    {
        isforwardright= false;
        particalon = false; 
        arrowonfr= false; 
        beltmove = false; 
        beltmoveback = false;
    }

    public void isforwardleftpress()
    {
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.Tankenginefunc();
        }
        isforwardleft = true;
    }
    public void isforwardleftrealease()
    {
        isforwardleft = false;
        particalon = false; 
        arrowonfl= false; 
        beltmove = false; 
        beltmoveback = false;
    }


    public void isbackrightpress()
    {
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.Tankenginefunc();
        }
        isbackright = true;
    }
    public void isbackrightrealease()
    {
        isbackright = false;
        particalon = false; 
        arrowonbr = false; 
        beltmove = false; 
        beltmoveback = false;
    }

    public void isbackleftpress()
    {
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.Tankenginefunc();
        }
        isbackleft = true;
    }
    public void isbackleftrealease()
    {
        isbackleft = false;
        particalon = false; 
        arrowonbl= false; 
        beltmove = false; 
        beltmoveback = false;
    }

    public void isrotaterightpress()
    {
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.Rotationfunc();
        }
        isrotateright = true;
    }
    public void isrotaterightrealease()
    {
        isrotateright = false;
        particalon = false; 
        arrowrotateright= false; 
        beltmove = false; 
        beltmoveback = false;
    }


    public void isrotateleftpress()
    {
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.Rotationfunc();
        }
        isrotateleft = true;
    }
    public void isrotateleftrealease()
    {
        isrotateleft = false;
        particalon = false; 
        arrowroatetleft= false; 
        beltmove = false; 
        beltmoveback = false;
    }

    public void isnitrospressed()
    {
        goNitros = true;
    }
    /// <summary>
    /// Also clears particalon, which Update sets again while any movement flag stays on.
    /// </summary>
    public void innitrosrelease()
    {
        goNitros = false;
        particalon = false;
    }

   
    /// <summary>
    /// Loads the prefab at path, instantiates it, makes it the scene controller's tank and puts it
    /// on the anchor for the selected mission. Mission 1 and any unmatched value use Tankpoint,
    /// mission 2 uses Tankpoint2 and mission 3 uses Tankpoint3. It returns the anchor's Tankclass,
    /// adding one only when the anchor has none, so repeated spawns don't stack components.
    /// </summary>
    public static Tankclass tankcreater(string path, Vector3 position, Quaternion rotation)
    {
        GameObject newtank = Instantiate(Resources.Load(path), new Vector3(0, 0, 0), Quaternion.Euler(0, 360, 0)) as GameObject;
        if (FindObjectOfType<GamePlayController>())
        {
            // Update moves whichever object is held in tank, so this hands control to the new
            // spawn.
            FindObjectOfType<GamePlayController>().tank = newtank;
        }
		if (GameRecord.SelectedMIssion == 1)
		{
        // Setting parent keeps the world pose, so local scale, position and rotation are reset
        // afterward to snap the tank onto the anchor.
        newtank.transform.parent = GameObject.Find("Tankpoint").transform;
		newtank.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		newtank.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

		newtank.transform.localRotation = Quaternion.identity;
		GameObject _obj = GameObject.Find("Tankpoint");
		Tankclass _tank = _obj.GetComponent<Tankclass>() ? _obj.GetComponent<Tankclass>() : _obj.AddComponent<Tankclass>();
		return (_tank);
		}

		if (GameRecord.SelectedMIssion == 2)
		{
		
			newtank.transform.parent = GameObject.Find("Tankpoint2").transform;
			
			newtank.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			newtank.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			
			newtank.transform.localRotation = Quaternion.identity;
			GameObject _obj = GameObject.Find("Tankpoint2");
			Tankclass _tank = _obj.GetComponent<Tankclass>() ? _obj.GetComponent<Tankclass>() : _obj.AddComponent<Tankclass>();
			return (_tank);
		}

		if (GameRecord.SelectedMIssion == 3)
		{
		
			newtank.transform.parent = GameObject.Find("Tankpoint3").transform;
			
			newtank.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			newtank.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			
			newtank.transform.localRotation = Quaternion.identity;
			GameObject _obj = GameObject.Find("Tankpoint3");
			Tankclass _tank = _obj.GetComponent<Tankclass>() ? _obj.GetComponent<Tankclass>() : _obj.AddComponent<Tankclass>();
			return (_tank);
		}

		// For missions other than 1 to 3, placement matches mission 1.
		newtank.transform.parent = GameObject.Find("Tankpoint").transform;
		newtank.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		newtank.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		
		newtank.transform.localRotation = Quaternion.identity;
		GameObject _objr = GameObject.Find("Tankpoint");
		Tankclass _tankr = _objr.GetComponent<Tankclass>() ? _objr.GetComponent<Tankclass>() : _objr.AddComponent<Tankclass>();
		return (_tankr);
    }

   


    /// <summary>
    /// Takes the same spawn steps as the overload above, but always uses the Tankpoint anchor
    /// whatever mission is selected.
    /// </summary>
    public static Tankclass tankcreater(Tankdata data, string path, Vector3 position, Quaternion rotation)
    {
        GameObject newtank = Instantiate(Resources.Load(path), new Vector3(0, 0, 0), Quaternion.Euler(0, 360, 0)) as GameObject;
        if (FindObjectOfType<GamePlayController>())
        {
            FindObjectOfType<GamePlayController>().tank = newtank;
        }
                   
        newtank.transform.parent = GameObject.Find("Tankpoint").transform;
        newtank.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        newtank.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
       
        newtank.transform.localRotation = Quaternion.identity;
        GameObject _obj = GameObject.Find("Tankpoint");
        Tankclass _tank = _obj.GetComponent<Tankclass>() ? _obj.GetComponent<Tankclass>() : _obj.AddComponent<Tankclass>();

        return (_tank);
    }

}
