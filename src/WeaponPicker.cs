/*
 * A trigger pickup that, once every enemy is dead, grants its weapon to the player. It records
 * ownership and the highest unlocked index in PlayerPrefs, switches the weaponselector to the new
 * weapon and counts one task done in EnemyCounter. Entering while enemies remain shows a
 * notification for 5 seconds instead.
 */
using UnityEngine;
using System.Collections;

public class WeaponPicker : MonoBehaviour {
    public weaponselector _weaponselector;
    public int pickweaponindex;
    bool picked;
    void Start () {
        _weaponselector = FindObjectOfType(typeof(weaponselector)) as weaponselector;
    }
    void OnTriggerEnter (Collider other) {
        // The weapon is picked once; entering again grants nothing.
        if (other.gameObject.tag == "Player" && EnemyCounter._instance.EnemiesLeft == 0 && !picked)
        {
            picked = true;
            Debug.Log("Weapon Picer True");
            if (PlayerPrefs.GetInt("Weapon_" + pickweaponindex) != 1)
            {
                PlayerPrefs.SetInt("Weapon_" + pickweaponindex, 1);   
            }
            // PlayerWeaponUnlock gives weapons up to the highest unlocked index.
            if (PlayerPrefs.GetInt("UnlockedWeaponIndex") < pickweaponindex)
            {
                PlayerPrefs.SetInt("UnlockedWeaponIndex", pickweaponindex);
            }
            _weaponselector.WeapomPick();
            StartCoroutine(_weaponselector.selectWeapon(pickweaponindex));
            // currentWeapon is read when this line runs, after selectWeapon has been started.
            StartCoroutine(_weaponselector.hidecurrentWeapon(_weaponselector.currentWeapon));
            PlayerPrefs.SetInt("SlectedWeaponIndex", pickweaponindex);
            EnemyCounter._instance.TaskDec();

            // The tag checked is this pickup's own, so a pickup tagged Bomb also adds 3 grenades.
            if (gameObject.tag == "Bomb")
            {
                Debug.Log("Bomb Detected");
                _weaponselector.grenade += 3;
            }
        }
        else if (other.gameObject.tag == "Player" && EnemyCounter._instance.EnemiesLeft != 0) {

            // There is no picked check here, so this repeats on every entry while enemies are
            // left.
            StartCoroutine(GameplayNotificationHostage());
        }
    }

    IEnumerator GameplayNotificationHostage() {

        // On levels 1 to 6, ShowGamePlayNotification also starts a level timer before the text is
        // overwritten; on levels 7 to 10 none of its branches match while enemies live.
        GamePlayNotificationController._instace.ShowGamePlayNotification();
        GamePlayNotificationController._instace._notificationText.text = "Kill all enemies first !";
        yield return new WaitForSeconds(5f);
        GamePlayNotificationController._instace.HideGamePlayNotification();


    }

    void Update () {
        
    }
}
