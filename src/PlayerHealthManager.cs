/*
 * Heals the player from the store's stock of health packets and keeps the packet count label
 * current. Start finds the player and weapon selector in the scene. The heal button does one of
 * three things: flashes a "sufficient" panel for two seconds, heals 25 and spends one packet, or
 * pauses and shows the insufficient panel when no packets remain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerHealthManager : MonoBehaviour {

    public Text RemainingHealthPacketsTxt;
    public GameObject UnsufficientHealthPnl, sufficientHealthPnl;

    [SerializeField]
    private playercontroller _playercontroller;

    [SerializeField]
    private weaponselector _weaponselector;
    // Use this for initialization
    void Start () {

        _playercontroller = FindObjectOfType(typeof(playercontroller)) as playercontroller;
        _weaponselector= FindObjectOfType(typeof(weaponselector)) as weaponselector;
        RemainingHealthPacketsTxt.text = StoreController.Instance.TotalHealthPackets.ToString();

    }
    IEnumerator RemoveAfterSeconds(int seconds, GameObject obj)  
    {
        yield return new WaitForSeconds(seconds);
        obj.SetActive(false);
    }

    public void HealPlayerBtclick() {

        // Above 75 a 25-point heal would pass 100. At exactly 75 it heals to 100, and at 60 it
        // heals to 85. A player at 0 hitpoints gets no heal and no panel.
        if (_playercontroller.hitpoints > 75)
        {
            sufficientHealthPnl.SetActive(true);
            StartCoroutine(RemoveAfterSeconds(2, sufficientHealthPnl));
        }
        else if (_playercontroller.hitpoints + 25 <= 100 && _playercontroller.hitpoints != 0)
        {

            if (StoreController.Instance.TotalHealthPackets!=0)
            {
                _playercontroller.HealPlayer(25,false);
                StoreController.Instance.ConsumeHealthBoxes(1);
               
            }
            else
            {
                // Time.timeScale 0 pauses the game while the panel is shown, and the aim is hidden
                // with it.
                Time.timeScale = 0f;
                UnsufficientHealthPnl.SetActive(true);
                _weaponselector.showAIM(false);

            }

        }
        RemainingHealthPacketsTxt.text = StoreController.Instance.TotalHealthPackets.ToString();

    }

    // Update is called once per frame
    void Update () {

        RemainingHealthPacketsTxt.text = StoreController.Instance.TotalHealthPackets.ToString();
    }
}
