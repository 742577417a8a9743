/*
 * Copies StoreController's score into ScoreText as text every frame.
 */
using UnityEngine;

public class scoretext : MonoBehaviour
{
    public UnityEngine.UI.Text ScoreText;
    void Start()
    {

    }

    void Update()
    {
        ScoreText.text = string.Empty + StoreController.Instance.score;
    }

}
