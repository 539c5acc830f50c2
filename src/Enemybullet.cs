/*
 * Moves an enemy shot toward a stored target point each frame. On arrival it plays the explosion
 * sound, puts a blood splatter on the UI canvas and damages the player, once. It removes itself
 * after one second of running game time. The target has to be set through setPos after spawning.
 */
using UnityEngine;

public class Enemybullet : MonoBehaviour
{
    bool flag;
    /// <summary>
    /// Target set by setPos. Until then it is Vector3.zero, so the shot heads for the world origin.
    /// </summary>
    Vector3 playerpos;
    int index;
    GameObject bloodsplatter;
    UIController _referencecontroller;
    SoundManager _referencetosoundmanager;
    /// <summary>
    /// Counts only frames where the game is running, so pauses lengthen the shot's life.
    /// </summary>
    private float timeToDestroy = 0f;
    // Use this for initialization
    void Start()
    {
        _referencetosoundmanager = FindObjectOfType<SoundManager>();
        _referencecontroller = FindObjectOfType<UIController>();
        if (_referencetosoundmanager != null)
        {
            _referencetosoundmanager.enemybulletfired();
        }
    }

    public void setPos(Vector3 point)
    {
        playerpos = point;
        flag = true;
    }
    // Update is called once per frame
    void Update()
    {
        if (GameRecord.isGameStarts && !GameRecord.isGamePause && !GameRecord.isGameOver && !GameRecord.isGameComplete)
        {
            // Moves at most 100 units per second, about 1.7 units per frame at 60 fps, and stops
            // exactly on the target instead of overshooting it.
            transform.position = Vector3.MoveTowards(transform.position, playerpos, Time.deltaTime * 100f);
            if (transform.position == playerpos)
            {
                if (_referencetosoundmanager != null && bloodsplatter == null)
                {
                    _referencetosoundmanager.enemybulletexplosion();
                }

                // The null check keeps the sound, the splatter and the damage to one per
                // bullet even though the bullet rests at the target for several frames.
                if (bloodsplatter == null)
                {
                    Debug.Log("done done done0");
                    bloodsplatter = Instantiate(Resources.Load("BloodSplatter"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
                    bloodsplatter.transform.parent = GameObject.Find("Canvas").transform;
                    // Places the splatter near the canvas origin, not at the hit point.
                    bloodsplatter.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
                    bloodsplatter.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
                    _referencecontroller.Damageplayer();
                }
            }

            timeToDestroy += Time.deltaTime;
            // A shot more than about 100 units from its target is removed before it can land.
            if (timeToDestroy > 1f)
                Destroy(gameObject);
        }
    }
    void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.tag == "PlayerTank")
        {

        }
    }
}
