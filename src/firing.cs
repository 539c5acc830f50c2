/*
 * Aims and spawns shots from this object's position. Each frame during play, once cameraset has
 * found the first-person camera, it casts a ray through the screen centre. It colours the Aim
 * crosshair red over EnemyParts and green over enviroment or triggercalled. If GameRecord.isFired
 * is set, it spawns a muzzle particle and a bullet aimed at the hit point, counts the shot in
 * GameRecord.tempbullet and clears isFired. Start needs objects tagged Thirdpersonfirepoint and
 * named Aim to exist.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


public class firing : MonoBehaviour {
	GameObject newBullet;
    public GameObject Bullet;
	public GameObject partical;
    GameObject newpartical;
    public Image crosshairimage;
	Transform point;
    public Camera camerathirdperson;
    public GameObject particalsystem;
    public Camera camerafirstperson;
    bool  flag, fire, Onlyfirstperson;
    SoundManager _referenceforsoundmanager;
	// Use this for initialization
	void Start () {

        _referenceforsoundmanager = UnityEngine.Object.FindObjectOfType<SoundManager>();
        // Start fills camerathirdperson and crosshairimage by scene lookup, replacing anything
        // assigned in the Inspector.
        camerathirdperson = GameObject.FindGameObjectWithTag("Thirdpersonfirepoint").GetComponent<Camera>();
        crosshairimage = GameObject.Find("Aim").GetComponent<Image>();
	}

    /// <summary>
    /// Until this runs, camerafirstperson stays null unless set in the Inspector, and Update does
    /// nothing.
    /// </summary>
    public void cameraset()
    {
        camerafirstperson = GameObject.FindGameObjectWithTag("firepoint").GetComponent<Camera>();
    }
	// Update is called once per frame
	void Update () {
        if(GameRecord.isGameStarts)
        {
            if(GameRecord.isGamePause==false && GameRecord.isGameOver == false && GameRecord.isGameComplete == false && camerafirstperson != null)
            {
               
                if(GameRecord.firstandthirdperson == true)
                {
                    
                    RaycastHit hit;
                    // Integer division picks the centre pixel: a 1920 by 1080 screen gives (960,
                    // 540).
                    Ray rayfirst = camerafirstperson.ScreenPointToRay(new Vector2(Screen.width / 2, Screen.height / 2));
                    Ray raythird = camerathirdperson.ScreenPointToRay(new Vector2(Screen.width / 2, Screen.height / 2));
                    
                    // The first-person ray only has to hit something. The same hit variable is
                    // then overwritten by the third-person ray, whose collider tag alone decides
                    // the crosshair colour and whether to shoot.
                    if (Physics.Raycast(rayfirst, out hit))
                    {
                       
                        if (Physics.Raycast(raythird, out hit))
                        {
                            if (hit.collider.tag == "EnemyParts")
                            {
                                crosshairimage.color = new Color(1, 0, 0, .8f);
                                // isFired is cleared only here and in the three matching branches.
                                // A fire request made while the ray hits nothing or an untagged
                                // collider therefore stays pending, and fires on a later frame
                                // when a tagged target is under the centre.
                                if (GameRecord.isFired == true)
                                {
                                    newpartical = Instantiate(partical.gameObject, transform.position, transform.rotation) as GameObject;
                                    
                                    // The bullet starts at this object's position and rotation,
                                    // then LookAt turns it toward the hit point. The hit point is
                                    // also passed to the bullet component's setPos, so the prefab
                                    // must carry that component.
                                    newBullet = Instantiate(Bullet.gameObject, transform.position, transform.rotation) as GameObject;
                                    GameRecord.tempbullet = GameRecord.tempbullet + 1;
                                    newBullet.transform.LookAt(hit.point);
                                    newBullet.gameObject.GetComponent<bullet>().setPos(hit.point);
                                    
                                    GameRecord.isFired = false;
                                }

                            }
                            else if (hit.collider.tag == "enviroment" || hit.collider.tag == "triggercalled")
                            {
                                if (crosshairimage != null)
                                {
                                    crosshairimage.color = new Color(0, 1, 0, .8f);
                                }

                                if (GameRecord.isFired == true)
                                {
                                    newpartical = Instantiate(partical.gameObject, transform.position, transform.rotation) as GameObject;

                                    newBullet = Instantiate(Bullet.gameObject, transform.position, transform.rotation) as GameObject;
                                    GameRecord.tempbullet = GameRecord.tempbullet + 1;
                                    newBullet.transform.LookAt(hit.point);
                                    newBullet.gameObject.GetComponent<bullet>().setPos(hit.point);
                                    GameRecord.isFired = false;
                                }

                            }

                        }
                    }
                }
                
                // Checked separately from the block above: with both mode flags true, both run in
                // one frame. A shot fired in the first block has already cleared isFired, so only
                // one bullet results.
                if(GameRecord.firstpersononly == true)
                {
                    
                    RaycastHit hit;
                    Ray rayfirst = camerafirstperson.ScreenPointToRay(new Vector2(Screen.width / 2, Screen.height / 2));
                    
                    // In this mode the first-person ray alone decides the target.
                    if (Physics.Raycast(rayfirst, out hit))
                    {
                        
                            if (hit.collider.tag == "EnemyParts")
                            {
                                crosshairimage.color = new Color(1, 0, 0, .8f);
                            
                                if (GameRecord.isFired == true)
                                {
                                    newpartical = Instantiate(partical.gameObject, transform.position, transform.rotation) as GameObject;

                                    newBullet = Instantiate(Bullet.gameObject, transform.position, transform.rotation) as GameObject;
                                    GameRecord.tempbullet = GameRecord.tempbullet + 1;
                                    newBullet.transform.LookAt(hit.point);
                                    newBullet.gameObject.GetComponent<bullet>().setPos(hit.point);
                                
                                    GameRecord.isFired = false;
                                }

                            }
                            else if (hit.collider.tag == "enviroment" || hit.collider.tag == "triggercalled")
                            {
                                crosshairimage.color = new Color(0, 1, 0, .8f);
                                if (GameRecord.isFired == true)
                                {
                                    newpartical = Instantiate(partical.gameObject, transform.position, transform.rotation) as GameObject;

                                    newBullet = Instantiate(Bullet.gameObject, transform.position, transform.rotation) as GameObject;
                                    GameRecord.tempbullet = GameRecord.tempbullet + 1;
                                    newBullet.transform.LookAt(hit.point);
                                    newBullet.gameObject.GetComponent<bullet>().setPos(hit.point);
                                    GameRecord.isFired = false;
                                }

                            }

                        

                    }
                }
                
                          


            }
                   
           
        }
        
	}
    public void fired()
    {
        fire = true;
    }
}
