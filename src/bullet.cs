/*
 * Moves a projectile toward the point passed to setPos, but only while GameRecord reports a
 * started, unpaused, unfinished game. On hitting an object tagged "EnemyParts", it calls that
 * object's EnemyDamageReciver, if there is one, and then removes itself. Otherwise it removes
 * itself after five seconds of active play.
 */
using UnityEngine;

public class bullet : MonoBehaviour
{

    private bool flag = false;
    private Vector3 enemypos;
    private int index;
    private translate_enemy _reftranslateenemy;
    private Enemycontroller _refenemyposition;
    private float timeToDestroy = 0;


    // Use this for initialization
    void Start () {
		
	}
    public void setPos(Vector3 point)
    {

        enemypos = point;

        flag = true;
    }


    private void Update()
    {


        if (GameRecord.isGameStarts && GameRecord.isGamePause == false && GameRecord.isGameOver == false && GameRecord.isGameComplete == false)
        {
            // Moves at up to 100 units per second. Until setPos is called, the target stays at the
            // world origin.
            transform.position = Vector3.MoveTowards(transform.position, enemypos, Time.deltaTime * 100);
            timeToDestroy += Time.deltaTime;

            if (timeToDestroy > 5f)
            {
                Destroy(gameObject);
            }
        }

    }

	void OnCollisionEnter(Collision coll)
	{

		if(coll.gameObject.tag == "EnemyParts")
		{
			
			// check if is not null
			if(coll.gameObject.GetComponent<EnemyDamageReciver>()){
				
				coll.gameObject.GetComponent<EnemyDamageReciver>().RecieveDamage();
			}
			
			
			Destroy(this.gameObject);
		}


	}
}
