namespace LanleRex
{
    using System;
    using UnityEngine;

    /// <summary>
    /// The clock and the static instance of a daily reward calendar. The current time is the local
    /// clock plus debugTime, which the panel shifts to test without waiting.
    /// </summary>
    public abstract class DailyRewardsCore<T> : MonoBehaviour where T : DailyRewardsCore<T>
    {
        public static T instance;

        public TimeSpan debugTime;
        public DateTime now;

        // Raised once the clock is ready; the local clock gives no error.
        public Action<bool, string> onInitialize;

        void Awake()
        {
            instance = (T)this;
        }

        void Start()
        {
            TickTime();
            if (onInitialize != null)
            {
                onInitialize(false, null);
            }
        }

        public void TickTime()
        {
            now = DateTime.Now.Add(debugTime);
        }

        public string GetFormattedTime(TimeSpan span)
        {
            return string.Format("{0:D2}:{1:D2}:{2:D2}", (int)span.TotalHours, span.Minutes, span.Seconds);
        }
    }
}
