/*
 * Runs the in-level UI. It shows the typed level objective at start, handles the pause, resume,
 * replay and home buttons, and ends the level with either a level-up or a level-failed panel whose
 * text is typed by TypeWritter. LevelUpp and LevelFaill make the two endings exclusive, so
 * whichever is called first wins. Pausing and the end screens stop play by setting Time.timeScale
 * to 0, and moving on writes the next level and unlock progress to PlayerPrefs per difficulty.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;
using UnityEngine.SceneManagement;

public class GamePlayUIController : MonoBehaviour {
	public playerPositionHoldar _GameManagerScript;
    public GameObject LoadingPanelBack;
    public GameObject LoadingPanelCurrent;
    public GameObject PausePanel;
    public GameObject GamePlayPanel;
    public GameObject levelUpPanel;
    public GameObject levelFailedPanel;
    public GameObject RewardedVideopanel;
    public GameObject LevelCompletedPanel;
    public GameObject[] LevelUpButtons;

    public GameObject LevelObjectPanel;
    public string[] LevelObjectiveTxts;
    public Text LevelObejctiveText;
    public GameObject LevelContainer;

    public string[] LevelCompleteText;
    public Text LevelUpText;


    public string[] LevelFailText_Grenad;
    public string[] LevelFailText_Mines;
    public string[] LevelFailText_Time;
    public string[] LevelFailTexts;
    public Text LevelFailText;

    public int LevelNumber;
	public static GamePlayUIController share;
    public weaponselector _Weaponselector;

  
    public bool MineExploded = false;
    public bool TimeOut = false;
    public bool gernadeKill = false;
    public bool IsRewardReady = false;

    [SerializeField]
    private TypeWritter _TypeWritter;
    public bool LevelUpp;
    public bool LevelFaill;
    void Start() {
        share = this;
        // Pause and the end screens set time to 0, so it is restored here before any
        // WaitForSeconds runs.
        if (Time.timeScale != 1)
        {
            Time.timeScale = 1f;
        }
        // LevelNumber is 1-based and indexes LevelObjectiveTxts and LevelCompleteText as
        // LevelNumber - 1, so it must be at least 1 and within those arrays.
        LevelNumber = PlayerPrefs.GetInt("LevelNumber");
        _GameManagerScript = FindObjectOfType(typeof(playerPositionHoldar)) as playerPositionHoldar;
        _Weaponselector = FindObjectOfType(typeof(weaponselector)) as weaponselector;
        _Weaponselector.showAIM(false);

        _TypeWritter = FindObjectOfType(typeof(TypeWritter)) as TypeWritter;
        // This needs _TypeWritter to be found first, since the objective is typed through it.
        StartLevelObective();
       
    }

    public void PauseBtnClick()
    {
		// Freezing time also halts the WaitForSeconds in the level-end coroutines until
		// ResumeBtnClick sets it back to 1.
		Time.timeScale = 0;
		GamePlayPanel.SetActive (false);
        _Weaponselector.showAIM(false);
        PausePanel.SetActive (true);
    }
	public void ResumeBtnClick(){
		Time.timeScale = 1;
		GamePlayPanel.SetActive(true);
		PausePanel.SetActive (false);
        _Weaponselector.showAIM(true);
    }
	public void ReplayBtnClick(){
        LoadingPanelCurrent.SetActive (true);
		GamePlayPanel.SetActive(true);
		PausePanel.SetActive (false);
        levelFailedPanel.SetActive(false);
        levelUpPanel.SetActive(false);
    }
    public void HomeBtClick()
    {    
		LoadingPanelBack.SetActive (true);
        PausePanel.SetActive(false);
        levelFailedPanel.SetActive(false);
        levelUpPanel.SetActive(false);
    }

    public void NextLevelButton()
    {
        LoadingPanelCurrent.SetActive(true);
        levelUpPanel.SetActive(false);
        UnlockNextLevelMethod();
    }


    public void LevelFailMethod()
    {
        LevelFaill = true;
        // If LevelUpMethod already ran, only the flag is set and no fail screen appears.
        if (!LevelUpp)
        {
            Debug.Log("Level Fail is called");
            _TypeWritter._TextLabel = LevelFailText;
            StartCoroutine("LevelFailDelay");
        }

    }

    public void LevelUpMethod()
    {
        LevelUpp = true;
        if (!LevelFaill) {
            _TypeWritter._TextLabel = LevelUpText;
            StartCoroutine("LevelUpDelay");
        }
    }
    /// <summary>
    /// Waits 5 seconds of scaled time, shows the panel, starts typing, then polls TypingCompleted
    /// each frame; only after that are the buttons shown and time frozen. If LevelUpButtons is
    /// empty, time is not frozen. TypingCompleted is cleared afterwards so a later typing wait is
    /// not satisfied early.
    /// </summary>
    IEnumerator LevelUpDelay() {
        yield return new WaitForSeconds(5);
        LevelUPPanelActive();
        ComplementTextLevelComplete();
        while (!_TypeWritter.TypingCompleted) {
            yield return null;
        }
        Debug.Log("Ok Ok");
        foreach (var button in LevelUpButtons)
        {
            button.SetActive(true);
            Time.timeScale = 0;
        }
        _TypeWritter.TypingCompleted = false;

    }
    IEnumerator LevelFailDelay() {

        // Waits only 1 second before the fail panel and freezes time once the typed reason is
        // done; TypingCompleted is not reset here.
        yield return new WaitForSeconds(1);
        LevelFailPanelActive();
        LevelFailInstructionText();
        while (!_TypeWritter.TypingCompleted)
        {
            yield return null;
        }
        Time.timeScale = 0;

    }

    public void LevelUPPanelActive()
    {
        levelUpPanel.SetActive(true);
        GamePlayPanel.SetActive(false);

    }

    public void LevelFailPanelActive()
    {
        levelFailedPanel.SetActive(true);
        GamePlayPanel.SetActive(false);

    }
    public void ComplementTextLevelComplete() {
        // For example, LevelNumber 3 types LevelCompleteText[2].
        _TypeWritter.AutoTypeMethod(LevelCompleteText[LevelNumber - 1]);
    }
    public void LevelFailInstructionText() {
        // The fail reason is chosen by priority: mine, then grenade, then timeout, then the
        // generic list. Random.Range with ints excludes its upper bound, so any element can be
        // picked, but an empty array throws on indexing.
        if (MineExploded)
        {
            
            _TypeWritter.AutoTypeMethod(LevelFailText_Mines[UnityEngine.Random.Range(0, LevelFailText_Mines.Length)]);

        }
        else if (gernadeKill) {

            _TypeWritter.AutoTypeMethod(LevelFailText_Grenad[UnityEngine.Random.Range(0, LevelFailText_Grenad.Length)]);

        }
        else if (TimeOut) {
            _TypeWritter.AutoTypeMethod(LevelFailText_Time[UnityEngine.Random.Range(0, LevelFailText_Time.Length)]);

        }
        else {
            Debug.Log("Code in else text");
            _TypeWritter.AutoTypeMethod(LevelFailTexts[UnityEngine.Random.Range(0,LevelFailTexts.Length)]);
        }

    }
   

    public void UnlockNextLevelMethod()
    {
        // The pref is advanced first, while the LevelNumber field keeps the level just finished
        // for the unlock check below.
        PlayerPrefs.SetInt("LevelNumber",PlayerPrefs.GetInt("LevelNumber")+1);
        if (PlayerPrefs.GetInt("Difficulty") == 0)
        {
            // The unlock count grows only when it is not already past the level played, so
            // replaying an older level unlocks nothing. For example, on easy with EasyLevelUnlock
            // 9 after finishing level 9, it becomes 10, which moves Difficulty to 1 and sets
            // LevelNumber back to 1.
            if (PlayerPrefs.GetInt("EasyLevelUnlock") <= LevelNumber)
            {
                PlayerPrefs.SetInt("EasyLevelUnlock", PlayerPrefs.GetInt("EasyLevelUnlock") + 1);
                if (PlayerPrefs.GetInt("EasyLevelUnlock") >= 10)
                {
                    if (PlayerPrefs.GetInt("Difficulty") == 0)
                    {
                        PlayerPrefs.SetInt("Difficulty", 1);
                    }
                    PlayerPrefs.SetInt("LevelNumber", 1);
                }

            }
        }
        else if(PlayerPrefs.GetInt("Difficulty") == 1)
        {
            if (PlayerPrefs.GetInt("MediamLevelUnlock") <= LevelNumber)
            {
                PlayerPrefs.SetInt("MediamLevelUnlock", PlayerPrefs.GetInt("MediamLevelUnlock") + 1);
                if (PlayerPrefs.GetInt("MediamLevelUnlock") >= 10)
                {
                    if (PlayerPrefs.GetInt("Difficulty") == 1)
                    {
                        PlayerPrefs.SetInt("Difficulty", 2);
                    }
                    PlayerPrefs.SetInt("LevelNumber", 1);
                }

            }
        }
        else if (PlayerPrefs.GetInt("Difficulty") == 2)
        {
            // Hard has no limit of 10, so its count keeps rising and no difficulty change follows.
            if (PlayerPrefs.GetInt("HardLevelUnlock") <= LevelNumber)
            {
                PlayerPrefs.SetInt("HardLevelUnlock", PlayerPrefs.GetInt("HardLevelUnlock") + 1);
            }
        }
    }
    public void RewardedVideoBtnClick()
    {
        // Time stays frozen while the offer is shown; only NoWatchVideoBtClick sets it back to 1.
        if (Time.timeScale != 0)
        {
            Time.timeScale = 0;
        }
        RewardedVideopanel.SetActive(true);
        
    }

    public void YesWatchVideoBtClick()
    {

        // A reward that is not ready or a missing connection shows the no-network panel, and time
        // is left frozen in that case.
        if (!IsRewardReady || !Connectionavailabilty.share.InternetConectionAvailable())
        {
            Connectionavailabilty.share.ShowNonetworkPanel();
            RewardedVideopanel.SetActive(false);
        }
        else
        {
            AdManager.Instance.ShowSequence(2);
            RewardedVideopanel.SetActive(false);
        }
    }
    public void NoWatchVideoBtClick()
    {
        // Time is resumed before LevelFailMethod because its coroutine waits on scaled time and
        // would not advance at 0.
        Time.timeScale = 1;
        RewardedVideopanel.SetActive(false);
        LevelFailMethod();

    }
    public void StartLevelObective() {

        LevelObjectPanel.SetActive(true);
        _TypeWritter._TextLabel = LevelObejctiveText;
        _TypeWritter.AutoTypeMethod(LevelObjectiveTxts[LevelNumber - 1]);


    }

    public void ObjectstartBtnClikck()
    {
        // Cleared so the objective's finished typing does not let the level-end coroutines skip
        // their own wait.
        _TypeWritter.TypingCompleted = false;
        LevelObjectPanel.SetActive(false);
        // Sound is turned back on only if it was fully muted.
        if (AudioListener.volume == 0) {
            AudioListener.volume = 1;
        }
        _Weaponselector.showAIM(true);
        LevelContainer.SetActive(true);
        if (Time.timeScale != 1)
        {
            Time.timeScale = 1;
        }



    }

}
