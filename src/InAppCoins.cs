using UnityEngine;
using UnityEngine.UI;
public class InAppCoins : MonoBehaviour
{

    public Text _CoinsCount;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Polls the total every frame so the label follows purchases without events.
        _CoinsCount.text = StoreController.Instance.totalScore.ToString();
    }
}
