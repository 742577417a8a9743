using UnityEngine;
using UnityEngine.UI;

using LanleRex;

/// <summary>
/// Adds each claimed reward amount to a running total in PlayerPrefs.
/// </summary>
public class IntegrationDailyRewards : MonoBehaviour
{
    void OnEnable()
    {
        DailyRewardsCore<DailyRewards>.instance.onClaimPrize += OnClaimPrizeDailyRewards;
    }

    void OnDisable()
    {
        // Unsubscribes here so a disabled component stops receiving claims.
        DailyRewardsCore<DailyRewards>.instance.onClaimPrize -= OnClaimPrizeDailyRewards;
    }

    /// <summary>
    /// GetInt with a default of 0 makes the first claim start from zero.
    /// </summary>
    public void OnClaimPrizeDailyRewards(int day)
    {
        // Gets the reward given the day
        Reward reward = DailyRewardsCore<DailyRewards>.instance.GetReward(day);

        print(reward.unit);
        print(reward.reward);

        // Getting the value from local storage
        var moneyEarnedSoFar = PlayerPrefs.GetInt("MY_REWARD_KEY", 0);

        // Increments the value
        moneyEarnedSoFar += reward.reward;

        // Stores the value
        PlayerPrefs.SetInt("MY_REWARD_KEY", moneyEarnedSoFar);

        // Call Save when finished
        PlayerPrefs.Save();
    }
}
