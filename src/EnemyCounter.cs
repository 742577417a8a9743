using UnityEngine;

/// <summary>
/// The level's enemies and tasks; playerPositionHoldar sets them for the level.
/// </summary>
public class EnemyCounter : MonoBehaviour
{
    public static EnemyCounter _instance;

    public int TotalEnemies;
    public int EnemiesLeft;
    public int TaskTotal;
    public int TaskLeft;

    void Awake()
    {
        _instance = this;
    }

    /// <summary>
    /// One task is done: the last one completes the level, any other shows the next task's
    /// notification.
    /// </summary>
    public void TaskDec()
    {
        TaskLeft--;
        if (TaskLeft <= 0)
        {
            GamePlayUIController.share.LevelUpMethod();
        }
        else
        {
            GamePlayNotificationController._instace.ShowGamePlayNotification();
        }
    }
}
