/*
 * Controls one enemy tank. Its NavMeshAgent chases the object tagged PlayerTank while the game
 * runs and stops while it is paused. A repeating invoke fires bullets at the player's last
 * recorded position plus a fixed random offset. Damage counts health down to a delayed death,
 * which reports to Enemycontroller, plays an explosion and spawns a blast effect.
 */
using UnityEngine;

public class translate_enemy : MonoBehaviour {

	private NavMeshAgent agent;

	public  GameObject blastpartical;
	GameObject newBullet;
	float fireinterval;
	public GameObject Bulletenemy;
	SoundManager _referenceforsoundmanager;
	Enemycontroller _refenemycontroller;
	UIController _refUIcontroller;
	Transform point;
	Vector3 playerposition;
	Vector3 thisposition;

	int levelminustank = 0;

	float baseinterval = 20f;
	int totalsecond = 1000;

	public GameObject firingpartical;

	Vector3 aimoffset;

	float speed = 2f;

	int enemyhealth = 100;
	public int sec = 0;
	GameObject player;

	bool flag = false;

	bool fire = false;
	bool isdie = false;

	void Start() {

		agent = GetComponent<NavMeshAgent>();
		// The offset is picked once per enemy, so every shot from this tank misses by the same
		// offset of up to 25 units on x and z.
		aimoffset = new Vector3(UnityEngine.Random.Range (-25f, 25f), 0, UnityEngine.Random.Range (-25f, 25f));
		_referenceforsoundmanager = GameObject.FindGameObjectWithTag("SoundManager")?.GetComponent<SoundManager>();

		_refenemycontroller = FindObjectOfType<Enemycontroller>();
		_refUIcontroller = FindObjectOfType<UIController> ();

		firingpartical.gameObject.SetActive (false);


		// Firing is scheduled only when SelectedTank is below 5; for any other tank, hitingplayer
		// is never invoked. The first shot comes 1 second after Start.
		if (GameRecord.SelectedTank < 5) {
			levelminustank = GameRecord.Selectedlevel - GameRecord.SelectedTank;
			if (levelminustank == 4 || levelminustank == 10 || levelminustank == 15 || levelminustank == 20) {
				if (GameRecord.Selectedlevel % GameRecord.SelectedTank == 0) {
					// The interval is 21 seconds plus a random whole 0 to 4; the other branches add
					// 30 / Selectedlevel in integer division instead, 10 at level 3.
					fireinterval = baseinterval + 1f;
					fireinterval = fireinterval + Random.Range (0, 5);
					InvokeRepeating ("hitingplayer", 1, fireinterval);
				} else {
					fireinterval = baseinterval + (30 / GameRecord.Selectedlevel);
					fireinterval = fireinterval + Random.Range (0, 5);
					InvokeRepeating ("hitingplayer", 1, fireinterval);
				}
			}
			else{
				// For example, Selectedlevel 7 gives 30 / 7 = 4 in integer division, so the
				// interval is 24 to 28 seconds.
				fireinterval = baseinterval + (30 / GameRecord.Selectedlevel);
				fireinterval = fireinterval + Random.Range (0, 5);
				InvokeRepeating ("hitingplayer", 1, fireinterval);
			}
		}
	}
	public void MoveEnemy(){
		agent.Resume();
	}

	void Update() {
		thisposition=(GameObject.FindGameObjectWithTag ("EnemyParts").transform.position);

		if (GameRecord.isGameStarts == true && GameRecord.isGamePause == false && GameRecord.isGameOver == false && GameRecord.isGameComplete == false) {
			agent.Resume ();

			// The player position is refreshed only while the game is running, so shots fired
			// during a pause aim at the last recorded position.
			playerposition = (GameObject.FindGameObjectWithTag ("PlayerTank").transform.position);

			agent.SetDestination (playerposition);
		} else if (GameRecord.isGameStarts == true && GameRecord.isGamePause == true && GameRecord.isGameOver == false && GameRecord.isGameComplete == false) {
			agent.Stop ();
		}

	}

	public void hitingplayer() {
		newBullet = Instantiate(Bulletenemy.gameObject, transform.position, transform.rotation) as GameObject;
		// The bullet faces the exact player position, but setPos receives that position with
		// aimoffset added.
		newBullet.transform.LookAt(playerposition);
		newBullet.gameObject.GetComponent<Enemybullet>().setPos(playerposition + aimoffset);
		// Each call fires first and then counts. Once sec reaches 1000, the next call still fires
		// and then cancels the repeat, giving at most 1001 shots.
		if(sec < totalsecond){
			sec++;
		}
		else{
			CancelInvoke("hitingplayer");
		}
	}

	public void RecievedDamage(int d){
		enemyhealth = enemyhealth -d;
		Debug.Log ("enemyhealth" + enemyhealth);
		// Health is clamped at 0. Every hit that lands at or below 0 schedules another Die call in
		// 4 seconds; the isdie check in Die makes all but the first return at once.
		if (enemyhealth <= 0) {
			enemyhealth = 0;
			firingpartical.gameObject.SetActive (true);
			Invoke ("Die", 4);
		}
	}


	void Die(){

		if(isdie == true){ 
			return;
		}

		isdie = true;
		// If no Enemycontroller is found, nothing else happens here, and because isdie is already
		// true, later Die calls return immediately.
		_refenemycontroller = FindObjectOfType<Enemycontroller>();
		if(_refenemycontroller != null) 
		{

			Debug.Log ("Destroy Enemy");
			if(_referenceforsoundmanager != null)
			{
				_referenceforsoundmanager.Explosionfunc ();
			}

			_refenemycontroller.EnemyDied();
			// The blast is parented to this tank only to place it at the tank's position. It is
			// then unparented so it survives the Destroy below. The field now refers to the
			// spawned instance.
			blastpartical=Instantiate(blastpartical,new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
			blastpartical.transform.parent=this.gameObject.transform;
			blastpartical.transform.localPosition= new Vector3(0,0,0);
			blastpartical.transform.parent=null;

			Destroy(this.gameObject);
		}
	}


}
