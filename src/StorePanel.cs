/*
 * Buys grenades and medkits with coins held by StoreController. The grenade, coin and health
 * packet labels are refreshed each frame unless the game is paused. When coins fall short, the
 * watch-video panel opens and the purchase button shows a price for packs of one to three.
 */
using UnityEngine;
using UnityEngine.UI;

public class StorePanel : MonoBehaviour
{


    public float GernadPrice;
    public float MidKitPrice;
    public GameObject WatchVideoPanel ;
   
    public Text GernaCount, CoinsCount, HealthPackets,PurchaseButtonText;
    public Button PurchaseButton;

    void Start()
    {

    }


    public void PurchaseGernade(int amount)
    {
        // Cost scales with amount: with GernadPrice 50 and amount 2, 100 coins are needed, and
        // having exactly that many still succeeds.
        float MyPrice = GernadPrice * amount;
        if (StoreController.Instance.totalScore - MyPrice  >= 0)
        {
            Debug.Log("Code in sTORE");
            StoreController.Instance.PurchaseGernades(amount);
            StoreController.Instance.ConsumeCoins(MyPrice);
        }
        else
        {
            WatchVideoPanel.SetActive(true);
            // Amounts other than 1 to 3 open the panel but leave the button text unchanged.
            if (amount == 1)
                PurchaseButtonText.text = (0.99).ToString()+" $";
            else  if (amount == 2)
                PurchaseButtonText.text = (1.5).ToString()+" $";
            else  if (amount == 3)
                PurchaseButtonText.text = (2.0).ToString()+" $";


        }
    }

    public void PurchaseMeidKit(int amount)
    {
        float MyPrice = MidKitPrice * amount;
        if (StoreController.Instance.totalScore - MyPrice >= 0)
        {
            StoreController.Instance.PurchaseHealthBoxes(amount);
            StoreController.Instance.ConsumeCoins(MyPrice);
        }
        else
        {
            WatchVideoPanel.SetActive(true);
            if (amount == 1)
                PurchaseButtonText.text = (0.99).ToString()+" $";
            else if (amount == 2)
                PurchaseButtonText.text = (1.5).ToString()+" $";
            else if (amount == 3)
                PurchaseButtonText.text = (2.0).ToString()+" $";


        }
    }

    public void CloseWathVdeoPanel() {

        WatchVideoPanel.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Labels are skipped while Time.timeScale is 0, so they keep their last values during a
        // pause.
        if (Time.timeScale != 0)
        {
            GernaCount.text = StoreController.Instance.TotalGernades.ToString();
            CoinsCount.text = StoreController.Instance.totalScore.ToString();
            HealthPackets.text = StoreController.Instance.TotalHealthPackets.ToString();


        }
    }
}
