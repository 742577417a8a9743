namespace LanleRex
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// A reward a day. With nothing claimed day 1 is available; a day after the last claim the next
    /// day is; after the last day the calendar starts again at day 1. The last day and time claimed
    /// are saved in PlayerPrefs.
    /// </summary>
    public class DailyRewards : DailyRewardsCore<DailyRewards>
    {
        const string LAST_REWARD = "DailyRewardsLastReward";
        const string LAST_REWARD_TIME = "DailyRewardsLastRewardTime";

        public List<Reward> rewards = new List<Reward>();
        public int lastReward;
        // The day that can be claimed now, or 0.
        public int availableReward;
        public DateTime lastRewardTime;

        public Action<int> onClaimPrize;

        /// <summary>
        /// Day 1 is the first reward.
        /// </summary>
        public Reward GetReward(int day)
        {
            return rewards[day - 1];
        }

        public void CheckRewards()
        {
            TickTime();
            lastReward = PlayerPrefs.GetInt(LAST_REWARD);
            var savedTime = PlayerPrefs.GetString(LAST_REWARD_TIME);
            lastRewardTime = savedTime == "" ? DateTime.MinValue : new DateTime(long.Parse(savedTime));

            availableReward = 0;
            if (lastReward == 0)
            {
                availableReward = 1;
            }
            else if (GetTimeDifference().TotalSeconds <= 0)
            {
                if (lastReward == rewards.Count)
                {
                    lastReward = 0;
                }
                availableReward = lastReward + 1;
            }
        }

        public void ClaimPrize()
        {
            if (availableReward == 0)
            {
                return;
            }
            lastReward = availableReward;
            lastRewardTime = now;
            availableReward = 0;
            PlayerPrefs.SetInt(LAST_REWARD, lastReward);
            PlayerPrefs.SetString(LAST_REWARD_TIME, lastRewardTime.Ticks.ToString());
            PlayerPrefs.Save();

            if (onClaimPrize != null)
            {
                onClaimPrize(lastReward);
            }
        }

        /// <summary>
        /// The time left until the next day can be claimed; zero or less once it can.
        /// </summary>
        public TimeSpan GetTimeDifference()
        {
            return lastRewardTime.AddDays(1) - now;
        }

        public void Reset()
        {
            PlayerPrefs.DeleteKey(LAST_REWARD);
            PlayerPrefs.DeleteKey(LAST_REWARD_TIME);
            PlayerPrefs.Save();
            lastReward = 0;
            availableReward = 0;
            lastRewardTime = DateTime.MinValue;
        }
    }
}
