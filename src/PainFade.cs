/*
 * Fades a UI Image's alpha from the given color's alpha down to zero, driven by a coroutine that
 * the caller starts.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PainFade : MonoBehaviour
{
    [HideInInspector]
    public Image painImageComponent;     

    void Start()
    {
        painImageComponent = GetComponent<Image>();
    }

    public IEnumerator FadeIn(Color color, float fadeLength)
    {
        Debug.Log("Error in this Code");
        Color tempColor = color;

        tempColor.a = 0;
        painImageComponent.color = tempColor;
        color.a = Mathf.Clamp01(color.a);

        float time = 0;
        // Alpha is color.a at time 0 and reaches 0 at fadeLength. For example, with fadeLength 1
        // that happens after about 0.87 s, since time grows 1.15 times faster, and the loop keeps
        // writing 0 until about 2.6 s.
        while (time < fadeLength * 3)
        {
            time += Time.deltaTime * 1.15f;

            tempColor.a = Mathf.InverseLerp(fadeLength, 0, time) * color.a;
            painImageComponent.color = tempColor;
            yield return null;
        }
    }
}
