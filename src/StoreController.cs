using UnityEngine;

/// <summary>
/// The player's coins and stock. They are kept in PlayerPrefs, so each change is saved at once and
/// carries from the menu into play.
/// </summary>
public class StoreController : MonoBehaviour
{
    public static StoreController Instance;

    // This level's score; the coins are totalScore.
    public int score;

    public int totalScore
    {
        get { return PlayerPrefs.GetInt("TotalScore"); }
        set { Save("TotalScore", value); }
    }

    public int TotalGernades
    {
        get { return PlayerPrefs.GetInt("TotalGernades"); }
        set { Save("TotalGernades", value); }
    }

    public int TotalHealthPackets
    {
        get { return PlayerPrefs.GetInt("TotalHealthPackets"); }
        set { Save("TotalHealthPackets", value); }
    }

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Adds stock only; callers that sell it take the coins themselves.
    /// </summary>
    public void PurchaseGernades(int amount)
    {
        TotalGernades += amount;
    }

    public void PurchaseHealthBoxes(int amount)
    {
        TotalHealthPackets += amount;
    }

    public void ConsumeHealthBoxes(int amount)
    {
        TotalHealthPackets -= amount;
    }

    public void ConsumeCoins(float price)
    {
        totalScore -= (int)price;
    }

    static void Save(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
    }
}
