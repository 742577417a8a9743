using UnityEngine;

/// <summary>
/// A notice raised during play, such as the bomb's warning, on the gameplay notification panel.
/// </summary>
public class RuntimeNotification : MonoBehaviour
{
    public static RuntimeNotification share;

    void Awake()
    {
        share = this;
    }

    public void ShowRunTimeNotification(string message)
    {
        GamePlayNotificationController._instace._notificationText.text = message;
        GamePlayNotificationController._instace.ShowRunTimeNotification();
    }

    public void HideRunTimeNotification()
    {
        GamePlayNotificationController._instace.HideGamePlayNotification();
    }
}
