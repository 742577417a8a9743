using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts a level's time down on scaled time, showing the seconds left on TimerPanel's Text; at zero
/// the level fails on time.
/// </summary>
public class Timer : MonoBehaviour
{
    public static Timer _instance;

    public GameObject TimerPanel;

    private float timeLeft;
    private bool running;

    void Awake()
    {
        _instance = this;
    }

    /// <summary>
    /// Starts the countdown again from seconds, also while one runs.
    /// </summary>
    public void startTimer(float seconds)
    {
        timeLeft = seconds;
        running = true;
    }

    void Update()
    {
        if (!running)
        {
            return;
        }
        timeLeft = Math.Max(timeLeft - Time.deltaTime, 0);
        TimerPanel.GetComponent<Text>().text = Math.Ceiling(timeLeft).ToString();
        if (timeLeft == 0)
        {
            running = false;
            GamePlayUIController.share.TimeOut = true;
            GamePlayUIController.share.LevelFailMethod();
        }
    }
}
