/*
 * Picks a damage amount from the current bullet type in GameRecord.bulletinuse and passes it to
 * the translate_enemy component on the assigned root object.
 */
using UnityEngine;

public class EnemyDamageReciver : MonoBehaviour {
    public GameObject _rootObject;

	// Use this for initialization
	void Start () {
	
	}

    // Update is called once per frame
    void Update()
    {

    }

    public void RecieveDamage()
    {

        if (_rootObject.GetComponent<translate_enemy>())
        {
            // Bullet types 1, 2 and 3 deal 30, 50 and 100 damage; any other value deals none, and
            // so does a root that has no translate_enemy.
            if (GameRecord.bulletinuse == 1)
            {
                _rootObject.GetComponent<translate_enemy>().RecievedDamage(30);
            }
            else if (GameRecord.bulletinuse == 2)
            {
                _rootObject.GetComponent<translate_enemy>().RecievedDamage(50);
            }
            else if(GameRecord.bulletinuse==3)
            {
                _rootObject.GetComponent<translate_enemy>().RecievedDamage(100);

            }
            
        }

    }
	
}
