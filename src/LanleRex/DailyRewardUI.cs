/*
 * Fills one calendar day's labels from its fields. Initialize writes the day number, the reward
 * amount with its unit and the reward's sprite, and Refresh writes the state label. Both read
 * fields set beforehand, so day, reward, state and the four Text and Image references must be
 * assigned before either is called.
 */
namespace LanleRex
{
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// One day of the calendar: its day, its reward and its state.
    /// </summary>
    public class DailyRewardUI : MonoBehaviour
    {
        public enum DailyRewardState
        {
            UNCLAIMED_AVAILABLE,
            UNCLAIMED_UNAVAILABLE,
            CLAIMED
        }

        public Text textDay;
        public Text textReward;
        public Image imageReward;
        public Text textState;

        public int day;
        public Reward reward;
        public DailyRewardState state;

        /// <summary>
        /// A reward of 0 shows its unit alone.
        /// </summary>
        public void Initialize()
        {
            textDay.text = "Day " + day;
            // A reward of 300 with unit "coins" shows "300 coins"; any amount of 0 or less shows
            // the unit alone.
            textReward.text = reward.reward > 0 ? reward.reward + " " + reward.unit : reward.unit;
            imageReward.sprite = reward.sprite;
        }

        public void Refresh()
        {
            // UNCLAIMED_UNAVAILABLE has no branch of its own and falls to the last case, "Locked".
            if (state == DailyRewardState.UNCLAIMED_AVAILABLE)
            {
                textState.text = "Claim now";
            }
            else if (state == DailyRewardState.CLAIMED)
            {
                textState.text = "Claimed";
            }
            else
            {
                textState.text = "Locked";
            }
        }
    }
}
