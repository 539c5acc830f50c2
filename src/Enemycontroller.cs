/*
 * Spawns enemies for the selected level in waves. Start looks the level up in the level data,
 * records its mission, wave size and total in GameRecord, and spawns the first wave. Each enemy
 * goes to a random spawn point from Enemypos, and a slot table lets a point repeat only after all
 * nine are taken. Something outside this class calls EnemyDied for each death, which either spawns
 * the next wave or reports a stage clear to the UIController; Update keeps that controller's kill
 * count in step.
 */
using UnityEngine;
public class Enemycontroller : MonoBehaviour
{
    public GameObject Enemy1;
    public GameObject Enemy2;
    public const string path = "Items";
    GameObject Enmy;
    GameObject Enmy2;
    GameObject Enmy3;
    /// <summary>
    /// Spawn points. Only indices 1 to 9 are used, so the array needs at least ten entries.
    /// </summary>
    public GameObject[] Enemypos;
    int Enemeyperwave;
    UIController _refUIcontroller;
    public int totalEnemiesinlevel = 0;
    /// <summary>
    /// Counts deaths so far in the level, not living enemies.
    /// </summary>
    public int currentEnemies = 0;
    int killedinwave = 0;
    int killed = 0;
    bool isSlotAvailable = false;
    /// <summary>
    /// Slot table for spawn points 1 to 9, where 1 marks a point already used in this wave. Element
    /// 0 is never used.
    /// </summary>
    int[] enemyPosAvailable = new int[10];

    int index = 1;
    // Use this for initialization
    void Start()
    {

        _refUIcontroller = FindObjectOfType<UIController>();
        // Every level entry whose name equals the selected level runs the setup and a spawn, so a
        // duplicate entry would spawn a second wave.
        LevelContainer levelContainer = LevelContainer.Load(path);
        foreach (level item in levelContainer.levels)
        {
            if (GameRecord.Selectedlevel == item.name)
            {

                // The mission is chosen by range: levels 1 to LevelsPerMission are mission 1, the
                // next block is mission 2, and levels up to totalLevels are mission 3. A level
                // outside all three ranges leaves Enemeyperwave at 0, so Generate_enemy spawns
                // nothing.
                if (GameRecord.Selectedlevel > 0 && GameRecord.Selectedlevel <= GameRecord.LevelsPerMission)
                {
                    GameRecord.SelectedMIssion = 1;
                    Enemeyperwave = item.Enemyperwave;
                    totalEnemiesinlevel = item.enemy;
                    GameRecord.Enemyperwave = Enemeyperwave;
                    GameRecord.Totalenemy = totalEnemiesinlevel;
                    Debug.Log("selected levelasasasasa" + GameRecord.Selectedlevel);
                    Debug.Log("total enemy" + GameRecord.Totalenemy);
                    Debug.Log("Eenemyperwave" + Enemeyperwave);
                }
                else if (GameRecord.Selectedlevel > GameRecord.LevelsPerMission && GameRecord.Selectedlevel <= GameRecord.LevelsPerMission * 2)
                {

                    GameRecord.SelectedMIssion = 2;
                    Enemeyperwave = item.Enemyperwave;
                    totalEnemiesinlevel = item.enemy;
                    GameRecord.Enemyperwave = Enemeyperwave;
                    GameRecord.Totalenemy = totalEnemiesinlevel;
                    Debug.Log("enemay" + totalEnemiesinlevel);
                }
                else if (GameRecord.Selectedlevel > GameRecord.LevelsPerMission * 2 && GameRecord.Selectedlevel <= GameRecord.totalLevels)
                {

                    GameRecord.SelectedMIssion = 3;
                    Enemeyperwave = item.Enemyperwave;
                    totalEnemiesinlevel = item.enemy;
                    GameRecord.Enemyperwave = Enemeyperwave;
                    GameRecord.Totalenemy = totalEnemiesinlevel;
                    Debug.Log("total eneumies" + totalEnemiesinlevel);
                }
                Generate_enemy();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (GameRecord.isGameStarts && !GameRecord.isGamePause && !GameRecord.isGameOver && !GameRecord.isGameComplete)
        {
            if (_refUIcontroller != null)
            {
                // Copies the kill count to the UI on every running frame, not only at each death.
                _refUIcontroller.enemyKilled = killed;
            }
        }
    }

    int GetEnemyPosIndex()
    {
        // More than 9 enemies in one wave clear the slots again mid-wave.
        ResetPosArray();
        // Random.Range with ints excludes the upper bound, so slot is 1 to 9.
        int slot = Random.Range(1, 10);
        if (isSlotAvailable)
        {
            // Retries until it hits a free slot. ResetPosArray has just confirmed that one exists,
            // so the loop ends.
            while (enemyPosAvailable[slot] == 1)
            {
                slot = Random.Range(1, 10);
            }
            enemyPosAvailable[slot] = 1;
            Debug.Log("Temp : " + slot);
            return slot;
        }
        else
        {
            // When every slot is taken, all are cleared so the wave can go on over all nine
            // points.
            for (int i = 1; i < enemyPosAvailable.Length; i++)
            {
                enemyPosAvailable[i] = 0;
            }
            isSlotAvailable = true;
            enemyPosAvailable[slot] = 1;
            Debug.Log("Temp : " + slot);
            return slot;
        }
    }
    /// <summary>
    /// isSlotAvailable is true while any of slots 1 to 9 is free.
    /// </summary>
    void ResetPosArray()
    {
        // Stops at the first free slot. Only when all nine are 1 does it end with false, logging
        // once per full slot.
        for (int i = 1; i < enemyPosAvailable.Length; i++)
        {
            if (enemyPosAvailable[i] == 0)
            {
                isSlotAvailable = true;
                break;
            }
            else
            {
                isSlotAvailable = false;
                Debug.Log("Slot Full, Resetting The Array");
            }
        }
    }
    /// <summary>
    /// Spawns Enemeyperwave enemies, choosing types by level range. Levels above 30 match no branch
    /// and spawn nothing. The Enmy fields keep only the last instance of each type.
    /// </summary>
    public void Generate_enemy()
    {
        //FIRST MISSION ENEMY GENERATION
        if (GameRecord.Selectedlevel <= 5)
        {
            // Levels up to 5, including 0 and below, spawn only Enemy1.
            for (int i = 1; i <= Enemeyperwave; i++)
            {
                index = GetEnemyPosIndex();
                Debug.Log("Index" + index);
                Enmy = Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject;
                Enmy.transform.parent = null;
            }
        }
        else if (GameRecord.Selectedlevel >= 5 && GameRecord.Selectedlevel <= 10)
        {
            // Level 5 is caught by the branch above, so this block covers levels 6 to 10.
            for (int i = 1; i <= Enemeyperwave; i++)
            {
                index = GetEnemyPosIndex();
                Enmy = Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject;
                Enmy.transform.parent = null;

            }

        }
        //SECOND MISSION ENEMY GENERATION
        else if (GameRecord.Selectedlevel > 10 && GameRecord.Selectedlevel <= 15)
        {
            for (int i = 1; i <= Enemeyperwave; i++)
            {
                index = GetEnemyPosIndex();
                // Picks Enemy2 for the first and last enemy of the wave, since i % n is 1 at i = 1
                // and 0 at i = n. With n = 4, enemies 1 and 4 are Enemy2 and enemies 2 and 3 are
                // Enemy1. With n = 1, every enemy is Enemy2.
                if (i % Enemeyperwave == 0 || i % Enemeyperwave - 1 == 0)
                {
                    Enmy2 = Instantiate(Enemy2, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject;
                }
                else
                {
                    Enmy = Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject;
                }
            }
        }
        else if (GameRecord.Selectedlevel > 15 && GameRecord.Selectedlevel <= 20)
        {
            for (int i = 1; i <= Enemeyperwave; i++)
            {
                index = GetEnemyPosIndex();
                if (i % Enemeyperwave == 0 || i % Enemeyperwave - 1 == 0)
                {
                    Enmy2 = Instantiate(Enemy2, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject;
                }
                else
                {
                    Enmy = Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject;
                }
            }
        }
        else if (GameRecord.Selectedlevel > 20 && GameRecord.Selectedlevel <= 25)
        {
            for (int i = 1; i <= Enemeyperwave; i++)
            {
                index = GetEnemyPosIndex();
                if (i % Enemeyperwave == 0 || i % Enemeyperwave - 1 == 0)
                {
                    Enmy2 = Instantiate(Enemy2, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject;
                }
                else
                {
                    Enmy = Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject;
                }
            }
        }
        else if (GameRecord.Selectedlevel > 25 && GameRecord.Selectedlevel <= 30)
        {
            for (int i = 1; i <= Enemeyperwave; i++)
            {
                index = GetEnemyPosIndex();
                if (i % Enemeyperwave == 0 || i % Enemeyperwave - 1 == 0)
                {
                    Enmy2 = Instantiate(Enemy2, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject;
                }
                else
                {
                    Enmy = Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject;
                }
            }
        }
    }

    /// <summary>
    /// Counts a death. A new wave spawns after a full wave has died, and the death that reaches the
    /// level total clears the stage. Example: with 12 total and 4 per wave, deaths 4 and 8 spawn new
    /// waves and death 12 clears the stage.
    /// </summary>
    public void EnemyDied()
    {
        currentEnemies = currentEnemies + 1;
        killedinwave++;
        killed++;
        // The wave check uses the GameRecord.Enemyperwave value set in Start. Both conditions can
        // hold at once, and then the total check below wins.
        if (killedinwave == GameRecord.Enemyperwave || currentEnemies == totalEnemiesinlevel)
        {
            killedinwave = 0;
            if (currentEnemies == totalEnemiesinlevel)
            {
                // stageclear is reached when the running death count equals the level total.
                _refUIcontroller.stageclear();
            }
            else
            {
                // A fresh table frees all nine spawn points for the next wave.
                enemyPosAvailable = new int[10];
                Generate_enemy();

            }
        }
    }
}
