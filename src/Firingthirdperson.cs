/*
 * Raycasts from the screen centre to turn the crosshair red over enemies and green over scenery.
 * Once firedthirdperson has requested a shot, it fires a bullet at the enemy under the crosshair.
 * The bullet is a copy of a template object, parented to the first-person camera and aimed at the
 * hit point.
 */
using UnityEngine;
using UnityEngine.UI;

public class Firingthirdperson : MonoBehaviour
{
    GameObject newBullet;
    public GameObject Bullet;
    public Image crosshairimage;
    private Transform point;
    Camera cam;
    Camera camfirstperson;
    bool flag;
    bool firingng;
    public GameObject fireparticalsystem;
    SoundManager _referenceforsoundmanager;
    void Start()
    {
        fireparticalsystem.gameObject.SetActive(false);
        _referenceforsoundmanager = GameObject.FindGameObjectWithTag("SoundManager")?.GetComponent<SoundManager>();
        cam = GameObject.FindGameObjectWithTag("Thirdpersonfirepoint").GetComponent<Camera>();
        camfirstperson = GameObject.FindGameObjectWithTag("firepoint").GetComponent<Camera>();
    }
    // Update is called once per frame
    void Update()
    {
        Ray ray = cam.ScreenPointToRay(new Vector2(Screen.width / 2, Screen.height / 2));
        Ray ray2 = camfirstperson.ScreenPointToRay(new Vector2(Screen.width / 2, Screen.height / 2));
        RaycastHit hit;
        // Both rays must hit. The second raycast overwrites hit, so the tag checks and the aim use
        // the first-person camera's hit.
        if (Physics.Raycast(ray, out hit) && Physics.Raycast(ray2, out hit))
        {

            Debug.DrawRay(cam.transform.position, hit.point, Color.green);
            Debug.DrawRay(camfirstperson.transform.position, hit.point, Color.red);
            if (hit.collider.tag == "Enemy")
            {

                crosshairimage.color = new Color(1f, 0f, 0f, 0.8f);
                // A requested shot stays pending until an enemy is under the crosshair, then fires
                // once.
                if (firingng)
                {
                    GameRecord.fireflame = true;
                    fireparticalsystem.gameObject.SetActive(true);
                    newBullet = Instantiate(Bullet.gameObject, Bullet.transform.position, Bullet.transform.rotation) as GameObject;
                    GameRecord.gobulletflag = false;
                    // Parenting to the first-person camera at its local origin makes the bullet
                    // start from that camera.
                    newBullet.transform.parent = camfirstperson.transform;
                    newBullet.transform.localPosition = new Vector3(0, 0, 0);
                    newBullet.transform.LookAt(hit.point);
                    GameRecord.gobulletflag = true;
                    newBullet.SetActive(true);
                    firingng = false;
                }
                fireparticalsystem.gameObject.SetActive(false);
            }

            if (hit.collider.tag == "enviroment")
            {
                crosshairimage.color = new Color(0f, 1f, 0f, 0.8f);
            }
        }
    }

    public void firedthirdperson()
    {
        firingng = true;
    }
}
