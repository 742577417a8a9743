/*
 * Sets up the chosen level when the scene loads. Awake reads LevelNumber from PlayerPrefs, and
 * PlayerPosintingMethod then moves the player to that level's spawn transform, enables its content
 * and writes the enemy and task totals into EnemyCounter. Start copies those totals into the
 * remaining counters, so it depends on Awake having run first. Levels 1 to 10 map to array index
 * level minus one.
 */
using UnityEngine;

public class playerPositionHoldar : MonoBehaviour
{
    /// <summary>
    /// Level number starting at 1; array index 0 holds level 1.
    /// </summary>
    public int PlayerCurrentPosIndex;
  
    public GameObject Player;

    /// <summary>
    /// Spawn points indexed by level minus one; level 10 needs at least ten entries here.
    /// </summary>
    public Transform[] PlayerPositions;

    /// <summary>
    /// Content roots for each level, indexed like PlayerPositions; only the current level's entry
    /// is activated here.
    /// </summary>
    public GameObject[] LevelScontent;

    // Use this for initialization
    void Awake()
    {

        PlayerCurrentPosIndex = PlayerPrefs.GetInt("LevelNumber");

        PlayerPosintingMethod();

    }
    void Start () {

        PlayerCurrentPosIndex = PlayerPrefs.GetInt("LevelNumber");
        // Starts the countdowns at the totals just assigned: level 3 gives 5 enemies left and 1
        // task left.
        EnemyCounter._instance.EnemiesLeft = EnemyCounter._instance.TotalEnemies;
        EnemyCounter._instance.TaskLeft = EnemyCounter._instance.TaskTotal;
    }
	
    public void  PlayerPosintingMethod()
    {
        // A LevelNumber outside 1 to 10 matches no case, including 0 when the key was never
        // written. The player then stays where the scene placed them, no content is enabled and
        // the EnemyCounter totals keep their existing values.
        switch (PlayerCurrentPosIndex)
        {
               case 1:

                Player.transform.position = PlayerPositions[0].position;
                Player.transform.eulerAngles = PlayerPositions[0].eulerAngles;
                EnemyCounter._instance.TotalEnemies = 4;
                EnemyCounter._instance.TaskTotal = 1;
                LevelScontent[0].SetActive(true);
                // The PlayerLevel1Once flag makes the starter bonus of 2 grenades and 1 health
                // packet apply only the first time level 1 loads.
                if (PlayerPrefs.GetInt("PlayerLevel1Once") == 0)
                {
                    PlayerPrefs.SetInt("PlayerLevel1Once", 1);
                    StoreController.Instance.PurchaseGernades(2);
                    StoreController.Instance.PurchaseHealthBoxes(1);

                }
                break;
             
            case 2:
                   Player.transform.position = PlayerPositions[1].position;
                   Player.transform.eulerAngles = PlayerPositions[1].eulerAngles;
                    LevelScontent[1].SetActive(true);
                EnemyCounter._instance.TotalEnemies = 4;
                EnemyCounter._instance.TaskTotal = 1;
                break;
                case 3:

                    Player.transform.position = PlayerPositions[2].position;
                    Player.transform.eulerAngles = PlayerPositions[2].eulerAngles;
                    LevelScontent[2].SetActive(true);

                EnemyCounter._instance.TotalEnemies = 5;
                EnemyCounter._instance.TaskTotal = 1;
                break;

                case 4:
                    Player.transform.position = PlayerPositions[3].position;
                    Player.transform.eulerAngles = PlayerPositions[3].eulerAngles;
                    LevelScontent[3].SetActive(true);

                EnemyCounter._instance.TotalEnemies = 6;
                EnemyCounter._instance.TaskTotal = 1;
                break;
           
            case 5:
                EnemyCounter._instance.TotalEnemies = 6;
                EnemyCounter._instance.TaskTotal = 1;

                Player.transform.position = PlayerPositions[4].position;
                Player.transform.eulerAngles = PlayerPositions[4].eulerAngles;
                LevelScontent[4].SetActive(true);
                break;
            // Levels 6, 8 and 10 need two tasks and the rest need one. Enemy totals rise from 4 on
            // levels 1 and 2 to 10 on level 10.
            case 6:
                EnemyCounter._instance.TotalEnemies = 6;
                EnemyCounter._instance.TaskTotal = 2;
            Player.transform.position = PlayerPositions[5].position;
            Player.transform.eulerAngles = PlayerPositions[5].eulerAngles;
                LevelScontent[5].SetActive(true);
                break;
            case 7:
                EnemyCounter._instance.TotalEnemies = 7;
                EnemyCounter._instance.TaskTotal = 1;
                Player.transform.position = PlayerPositions[6].position;
                Player.transform.eulerAngles = PlayerPositions[6].eulerAngles;
                LevelScontent[6].SetActive(true);
                break;
                 case 8:
                    Player.transform.position = PlayerPositions[7].position;
                    Player.transform.eulerAngles = PlayerPositions[7].eulerAngles;
                    LevelScontent[7].SetActive(true);
                EnemyCounter._instance.TaskTotal = 2;
                EnemyCounter._instance.TotalEnemies = 8;
                break;
                case 9:
                EnemyCounter._instance.TotalEnemies = 9;
                    Player.transform.position = PlayerPositions[8].position;
                    Player.transform.eulerAngles = PlayerPositions[8].eulerAngles;
                    LevelScontent[8].SetActive(true);
                EnemyCounter._instance.TaskTotal = 1;
                break;
                case 10:
                    Player.transform.position = PlayerPositions[9].position;
                    Player.transform.eulerAngles = PlayerPositions[9].eulerAngles;
                    LevelScontent[9].SetActive(true);

                EnemyCounter._instance.TotalEnemies = 10;
                EnemyCounter._instance.TaskTotal = 2;
                break;

        }

    }
}
