/*
 * Stores the chosen game mode in PlayerPrefs under "GameMode": 0 for alone, 1 for team.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameModeCotroller : MonoBehaviour {
    public void AloneGameMode()
    {
        PlayerPrefs.SetInt("GameMode",0);

    }

    public void TeamGameMode()
    {
        PlayerPrefs.SetInt("GameMode",1);
    }
}
