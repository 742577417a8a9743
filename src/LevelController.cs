/*
 * Shows which levels are open for the chosen difficulty. The difficulty and its unlock count are
 * read from PlayerPrefs, then level buttons up to that count are enabled and the rest show a lock
 * image. This happens in Awake and again every frame in Update. Start seeds all three unlock
 * counts to 1 once. Picking a level stores its number and swaps the level panel for weapon
 * selection, with an optional ad. The back button returns to the difficulty panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelController : MonoBehaviour
{

    public GameObject LevelSelecPanel;
    public GameObject GameDifficultyPanel;
    public GameObject WeaponSelectionPanel;

    public GameObject[] LevelButtons;
    public GameObject[] LockImages;
    /// <summary>
    /// Number of levels unlocked on the current difficulty; showlock opens every button whose index
    /// is below it.
    /// </summary>
    public int levelID;


    /// <summary>
    /// Upper bound that showlock clamps levelID to after it has updated the buttons.
    /// </summary>
    public int MaxLevel;
    // Use this for initialization
    void Awake()
    {
        // Difficulty 0, 1 and 2 each read their own unlock key; any other value leaves levelID and
        // the buttons as they were. Awake runs before Start, so on the very first launch the keys
        // are unset, the read gives 0 and every button stays locked until Update runs.
        if (PlayerPrefs.GetInt("Difficulty") == 0)
        {
            levelID = PlayerPrefs.GetInt("EasyLevelUnlock");
            showlock();
            Debug.Log("case==1");
        }
        if (PlayerPrefs.GetInt("Difficulty") == 1)
        {
            levelID = PlayerPrefs.GetInt("MediamLevelUnlock");
            showlock();
            Debug.Log("case==2");
        }
        if (PlayerPrefs.GetInt("Difficulty") == 2)
        {
            levelID = PlayerPrefs.GetInt("HardLevelUnlock");
            showlock();Debug.Log("case==3");

        }

    }

    void Start()
    {
        // The DontRepeate flag limits this seeding to one time, so level 1 opens on every
        // difficulty and later progress is never reset to 1.
        if (PlayerPrefs.GetInt("DontRepeate") == 0) {
            Debug.Log("Code lin Start");
            PlayerPrefs.SetInt("DontRepeate",1);
            PlayerPrefs.SetInt("EasyLevelUnlock", 1);
            PlayerPrefs.SetInt("MediamLevelUnlock", 1);
            PlayerPrefs.SetInt("HardLevelUnlock", 1);
            Debug.Log("DontRepeate=" + PlayerPrefs.GetInt("DontRepeate"));
        }
    }
    /// <summary>
    /// Ad sequence 0 plays unless the NOADs key holds 1.
    /// </summary>
    public void Loadlevel()
    {
       
       
        WeaponSelectionPanel.SetActive(true);
        LevelSelecPanel.SetActive(false);
        if (PlayerPrefs.GetInt("NOADs") != 1)
        {


                AdManager.Instance.ShowSequence(0);
        }
        else {
            return;
        }
    }

   
    // Update is called once per frame
    void Update()
    {
        // Repeats the Awake lookup each frame, so unlocks written to PlayerPrefs elsewhere appear
        // on the next frame.
        if (PlayerPrefs.GetInt("Difficulty") == 0)
        {
             levelID = PlayerPrefs.GetInt("EasyLevelUnlock");
            showlock();
            Debug.Log("case==1");
        }
        if (PlayerPrefs.GetInt("Difficulty") == 1)
        {
             levelID = PlayerPrefs.GetInt("MediamLevelUnlock");
            showlock();
            Debug.Log("case==2");
        }
        if (PlayerPrefs.GetInt("Difficulty") == 2)
        {
             levelID = PlayerPrefs.GetInt("HardLevelUnlock");
            showlock();
            Debug.Log("case==3");

        }
    }

    /// <summary>
    /// LevelNumber is read back when the level scene loads, to place the player and enable that
    /// level's content.
    /// </summary>
    public void LevelIndex(int level)
    {
        PlayerPrefs.SetInt("LevelNumber", level);
        Loadlevel();
    }

    /// <summary>
    /// Ad sequence 1 plays unless the NoAds key holds 1.
    /// </summary>
    public void BackButton()
    {
        LevelSelecPanel.SetActive(false);
        GameDifficultyPanel.SetActive(true);
       
        if (PlayerPrefs.GetInt("NoAds") != 1)
            AdManager.Instance.ShowSequence(1);

    }

    /// <summary>
    /// Button i opens when i is below levelID. With levelID 3, indices 0 to 2 become active and
    /// interactable with their locks hidden, and index 3 onward shows the lock. LockImages must
    /// have at least as many entries as LevelButtons.
    /// </summary>
    public void showlock()
    {
       
        for (int i = 0; i < LevelButtons.Length; i++)
        {
            if (i <= levelID - 1)
            {
                Debug.Log("code run time==" + i);
                LevelButtons[i].SetActive(true);
                LevelButtons[i].GetComponent<Button>().interactable = true;
                LockImages[i].SetActive(false);
            }
            else if (i > levelID - 1)

            {
                LockImages[i].SetActive(true);
                LevelButtons[i].GetComponent<Button>().interactable = false;
            }
        }

        // The clamp runs after the loop, so it does not limit which buttons this call opened.
        if (levelID > MaxLevel)
        {
            levelID = MaxLevel;
        }
        

        
    }
   

}
