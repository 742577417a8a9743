/*
 * Runs the daily-rewards screen on top of the scene's DailyRewards object. Awake finds that
 * object, Start builds one DailyRewardUI per reward, and UpdateUI works out each day's state from
 * lastReward and availableReward. Every frame, Update ticks the reward clock and, while nothing
 * can be claimed, shows a countdown until the time difference reaches zero. The panel listens to
 * the claim and initialize events, showing the reward popup on a claim and refreshing once loading
 * succeeds. The debug buttons move debugTime forward to simulate waiting.
 */
using LanleRex;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class DailyRewardsPanel : MonoBehaviour
{

    public GameObject[] DailyRewardsArray;
    public GameObject GotRewardPopUp;
    public Text textReward;
    public Image imageReward;
    
    public GameObject RewardPanel;

    public Button buttonClaim;
    public GameObject buttonClose;
    public Text textTimeDue;

    private bool readyToClaim = false;
    
    List<DailyRewardUI> dailyRewardsUI = new List<DailyRewardUI>();

    DailyRewards dailyRewards;

    public bool isRewardAvailableNow;

    void Awake()
    {
        dailyRewards = FindObjectOfType(typeof(DailyRewards)) as DailyRewards;
        
    }

    void Start()
    {
        InitializeDailyRewardsUI();
        UpdateUI();

       
    }

    /// <summary>
    /// Awake runs before OnEnable on the same object, so dailyRewards has already been looked up
    /// when these handlers are attached.
    /// </summary>
    void OnEnable()
    {
        dailyRewards.onClaimPrize += OnClaimPrize;
        dailyRewards.onInitialize += OnInitialize;
    }

    void OnDisable()
    {
        if (dailyRewards != null)
        {
            dailyRewards.onClaimPrize -= OnClaimPrize;
            dailyRewards.onInitialize -= OnInitialize;
        }
    }

    /// <summary>
    /// Reward i goes to slot DailyRewardsArray[i] as day i+1, so the array needs at least as many
    /// entries as dailyRewards.rewards. For example, three rewards fill slots 0 to 2 with days 1 to
    /// 3.
    /// </summary>
    void InitializeDailyRewardsUI()
    {
        for (var i = 0; i < dailyRewards.rewards.Count; i++)
        {
            var day = i + 1;
            var reward = dailyRewards.GetReward(day);
            var uiReward = DailyRewardsArray[i];
            var item = uiReward.GetComponent<DailyRewardUI>();

            item.day = day;
            item.reward = reward;
            item.Initialize();

            dailyRewardsUI.Add(item);
        }
    }

    /// <summary>
    /// CheckRewards runs first so lastReward and availableReward are current. The available-day
    /// test comes before the claimed test: with lastReward 2 and availableReward 3, days 1 and 2
    /// are claimed, day 3 is available and later days are unavailable.
    /// </summary>
    public void UpdateUI()
    {
        dailyRewards.CheckRewards();

        isRewardAvailableNow = false;

        var lastReward = dailyRewards.lastReward;
        var availableReward = dailyRewards.availableReward;

        foreach (var item in dailyRewardsUI)
        {
            var day = item.day;

            if (day == availableReward)
            {
                item.state = DailyRewardUI.DailyRewardState.UNCLAIMED_AVAILABLE;
                isRewardAvailableNow = true;
            }
            else if (day <= lastReward)
            {
                item.state = DailyRewardUI.DailyRewardState.CLAIMED;
            }
            else
            {
                item.state = DailyRewardUI.DailyRewardState.UNCLAIMED_UNAVAILABLE;
            }

            item.Refresh();
        }

        buttonClaim.gameObject.SetActive(isRewardAvailableNow);
        buttonClose.gameObject.SetActive(!isRewardAvailableNow);

        // When no reward is available, textTimeDue is left for CheckTimeDifference to fill with
        // the countdown.
        if (isRewardAvailableNow)
        {
            textTimeDue.text = "You can claim your reward!";
        }

        // While a claim is waiting, this keeps CheckTimeDifference from overwriting the claim
        // message.
        readyToClaim = isRewardAvailableNow;
    }

    void Update()
    {
        dailyRewards.TickTime();

        CheckTimeDifference();
    }

    /// <summary>
    /// The countdown only runs while readyToClaim is false. At zero or below, it calls UpdateUI,
    /// which sets readyToClaim back to false if no reward turns out to be available, so the
    /// countdown resumes.
    /// </summary>
    void CheckTimeDifference()
    {
        if (!readyToClaim)
        {
            var time = dailyRewards.GetTimeDifference();

            if (time.TotalSeconds <= 0)
            {
                readyToClaim = true;
                UpdateUI();
                return;
            }

            var formattedTime = dailyRewards.GetFormattedTime(time);

            textTimeDue.text = string.Format("Come back in {0} for your next reward", formattedTime);
        }
    }

    /// <summary>
    /// An amount of 0 drops the number from the message: a 0 "Shield" reads "You got Shield!",
    /// while 50 "Coins" reads "You got 50 Coins!".
    /// </summary>
    void OnClaimPrize(int day)
    {
        
        GotRewardPopUp.SetActive(true);

        var reward = dailyRewards.GetReward(day);
        var message = reward.unit;
        var amount = reward.reward;

        imageReward.sprite = reward.sprite;

        if (amount > 0)
        {
            textReward.text = string.Format("You got {0} {1}!", reward.reward, message);
        }
        else
        {
            textReward.text = string.Format("You got {0}!", message);
        }
    }

    /// <summary>
    /// On error the panel keeps whatever state it already shows.
    /// </summary>
    void OnInitialize(bool error, string errorMessage)
    {
        if (!error)
        {
            UpdateUI();
            CheckTimeDifference();
        }
    }
    /// <summary>
    /// readyToClaim is cleared first, and then UpdateUI sets it again from whether another reward
    /// is available.
    /// </summary>
    public void ClaimBtnClick()
    {
        dailyRewards.ClaimPrize();
        readyToClaim = false;

        UpdateUI();
    }

    public void CloseRewardPnlBtnClick()
    {
        GotRewardPopUp.SetActive(false);
    }

    /// <summary>
    /// Adds one day to debugTime, so 0 becomes 1.00:00:00. The hour button below adds 1:00:00
    /// instead.
    /// </summary>
    public void AdvanceDayBtnClick()
    {
        dailyRewards.debugTime = dailyRewards.debugTime.Add(new TimeSpan(1, 0, 0, 0));
        UpdateUI();
    }

    public void AdvanceHourBtnClick()
    {
        dailyRewards.debugTime = dailyRewards.debugTime.Add(new TimeSpan(1, 0, 0));
        UpdateUI();
    }

    /// <summary>
    /// There is no UpdateUI call here. With readyToClaim cleared, the next frame's
    /// CheckTimeDifference takes over the display.
    /// </summary>
    public void ResetBtnClick()
    {
        dailyRewards.Reset();
        dailyRewards.debugTime = new TimeSpan(0); // Resets the advanced time
        dailyRewards.lastRewardTime = DateTime.MinValue; // Resets the last reward time to the beginning, as a value MinValue
        readyToClaim = false;
    }
    public void closeBtnClick()
    {
        RewardPanel.gameObject.SetActive(false);
    }
}
