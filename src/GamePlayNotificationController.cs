/*
 * Shows a level-specific objective in a notification panel and, for most levels, starts the shared
 * Timer with a countdown. The level comes from the "LevelNumber" pref. For levels 7 to 10 the
 * message also depends on EnemyCounter's EnemiesLeft and TaskLeft, so it changes as the level's
 * tasks are done. Showing and hiding drive fade bools on an Animator taken from the text object,
 * and _instace is set in Start for other scripts to call in.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayNotificationController : MonoBehaviour {
    public Animator AnimatorComponent;
    public GameObject notificationPanel;
    public Text _notificationText;

    public static GamePlayNotificationController _instace;
	// Use this for initialization
	void Start () {

        _instace = this;
        // The Animator is read from the text's object, not the panel; FadIn and FadOut use it, so
        // the text object must carry one.
        AnimatorComponent = _notificationText.GetComponent<Animator>();
    }
	
	public void ShowGamePlayNotification()
    {
        
        // Levels 1 to 6 always set their text and start a fixed countdown: 20 seconds for levels 1
        // and 2, and 30 for levels 3 to 6.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            _notificationText.text = "Pick Helicoptar and get Pistol!!";
            Timer._instance.startTimer(20);
            Timer._instance.TimerPanel.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            _notificationText.text = "Follow the Radar and Pick Machine Gun before time up";
            Timer._instance.startTimer(20);
            Timer._instance.TimerPanel.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            _notificationText.text = "Follow the Radar and Pick Secret Documents!";
            Timer._instance.startTimer(30);
            Timer._instance.TimerPanel.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            _notificationText.text = "Follow the Radar and pick grenades for More Fun ";
            Timer._instance.startTimer(30);
            Timer._instance.TimerPanel.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            _notificationText.text = "Follow the Radar,Rescue Hostage and Get New Gun";
            Timer._instance.startTimer(30);
            Timer._instance.TimerPanel.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
           _notificationText.text = "Follow the Radar and Pick Rocket Louncher !";
            Timer._instance.startTimer(30);
            Timer._instance.TimerPanel.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            // Levels 7 to 10 have two stages. With no enemies left and two tasks left, only the
            // text changes; with one task left, the text changes and a 30-second countdown starts.
            // Any other count, such as enemies still alive, leaves the previous text as it was.
            if (EnemyCounter._instance.EnemiesLeft == 0 && EnemyCounter._instance.TaskLeft == 2)
            {
                _notificationText.text = "Follow the Radar Destroy Enemy Vehical";
            }

            else if(EnemyCounter._instance.TaskLeft == 1 && EnemyCounter._instance.EnemiesLeft ==0)
            {
                _notificationText.text = "Follow the Radar and escape on helicopter !";
                Timer._instance.startTimer(30);
                Timer._instance.TimerPanel.SetActive(true);
            }
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            if (EnemyCounter._instance.EnemiesLeft == 0 && EnemyCounter._instance.TaskLeft == 2)
            {
                _notificationText.text = "Follow the Radar and Pick Documents";
            }

            else if (EnemyCounter._instance.TaskLeft == 1 && EnemyCounter._instance.EnemiesLeft == 0)
            {
                Timer._instance.TimerPanel.SetActive(true);
                _notificationText.text = "Follow the Radar and escape on helicopter and get Remote Contorl !";
                Timer._instance.startTimer(30);
            }
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            if (EnemyCounter._instance.EnemiesLeft == 0 && EnemyCounter._instance.TaskLeft == 2)
            {
                _notificationText.text = "Follow the Radar and Explode Army Vehical !";
            }

            else if (EnemyCounter._instance.TaskLeft == 1 && EnemyCounter._instance.EnemiesLeft == 0)
            {
                Timer._instance.TimerPanel.SetActive(true);
                _notificationText.text = "Follow the Radar and Explode Tank !";
                Timer._instance.startTimer(30);
            }
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            if (EnemyCounter._instance.EnemiesLeft == 0 && EnemyCounter._instance.TaskLeft == 2)
            {
                _notificationText.text = "Follow the Radar and Explode Tank !";
            }

            else if (EnemyCounter._instance.TaskLeft == 1 && EnemyCounter._instance.EnemiesLeft == 0)
            {
                Timer._instance.TimerPanel.SetActive(true);
                _notificationText.text = "Follow the Radar and escape on helicopter !";
                Timer._instance.startTimer(30);
            }
        }


        // The panel is shown whatever the level, even when no branch set new text, so callers may
        // overwrite _notificationText afterwards, as WeaponPicker does.
        FadIn();
        notificationPanel.SetActive(true);

    }

    public void HideGamePlayNotification() {
        FadOut();
        // The panel is turned off in the same call that sets the fade-out bools.
        notificationPanel.SetActive(false);
    }
	/// <summary>
	/// Unlike ShowGamePlayNotification, this sets no text and starts no timer; the caller supplies
	/// the text.
	/// </summary>
	public void ShowRunTimeNotification() {
		FadIn ();
		notificationPanel.SetActive (true);
	}

    public void FadIn()
    {
        AnimatorComponent.SetBool("Play", true);
        AnimatorComponent.SetBool("FadeIN", true);
        // FadIn and FadOut flip FadeIN and Fadeout as a pair; Play is set here but FadOut does not
        // clear it.
        AnimatorComponent.SetBool("Fadeout", false);

    }
    public void FadOut()
    {
        AnimatorComponent.SetBool("FadeIN", false);
        AnimatorComponent.SetBool("Fadeout", true);

    }
   



}
