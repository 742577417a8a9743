using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class secretbook : MonoBehaviour
{
    public NPCRegistry _NPCRegistry;
    public raycastfire _raycastfire;
    public AudioSource audiobzr;
    public AudioClip buzzer;
    bool picked;
    // Start is called before the first frame update
    void Start()
    {
        _raycastfire = FindObjectOfType(typeof(raycastfire)) as raycastfire;
        _NPCRegistry = FindObjectOfType(typeof(NPCRegistry)) as NPCRegistry;
    }
    void OnTriggerEnter(Collider col)
    {
        // The touch counts only when EnemiesLeft is exactly 0. Any other value, negative included,
        // takes the warning branch.
        // It counts once, though the book stays a second longer.
        if (col.gameObject.tag == "Player" && EnemyCounter._instance.EnemiesLeft == 0 && !picked)
        {
            picked = true;
            EnemyCounter._instance.TaskDec();
            Debug.Log("Collided with book");
            // Destroy is delayed one second, so the marker is switched off below while the object
            // still exists.
            Destroy(gameObject, 1f);
            gameObject.GetComponent<MapMarker>().isActive = false;
        }
        else if (col.gameObject.tag == "Player" && EnemyCounter._instance.EnemiesLeft != 0)
        {
            // Each touch while enemies remain starts a new coroutine, so repeated touches overlap
            // notifications.
            StartCoroutine(GameplayNotificationBook());
        }
    }

    IEnumerator GameplayNotificationBook()
    {
        foreach (AI a in _NPCRegistry.Npcs)
        {
            a.huntPlayer = true;
        }
        audiobzr.PlayOneShot(buzzer, 1f);
        GamePlayNotificationController._instace.ShowGamePlayNotification();
        GamePlayNotificationController._instace._notificationText.text = "Kill all enemies first !";
        // The warning stays up five seconds. An earlier coroutine can hide a later one's text.
        yield return new WaitForSeconds(5);
        GamePlayNotificationController._instace.HideGamePlayNotification();

    }
}
