/*
 * Controls global audio and the objective panel. With startAudio off, Awake mutes all sound; with
 * it on, Update sets volume to Time.timeScale, so a pause silences the game.
 */
using UnityEngine;

public class ObjectiveController : MonoBehaviour {

    public GameObject ObjictivePanel;

    FPSPlayer _FPSPlayer;

    public bool startAudio;
	// Use this for initialization
	void Awake () {
        if (!startAudio)
        {
            AudioListener.volume = 0;
        }
	}
    void Start()
    {


    }

    // Update is called once per frame
    void Update () {
        if (startAudio)
        {
            AudioListener.volume =  Time.timeScale;
        }
        else {
            return;
        }
	}


    public void OkButon() {
        ObjictivePanel.SetActive(false);
    }
}
