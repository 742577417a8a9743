using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Types a text into _TextLabel a character at a time.
/// </summary>
public class TypeWritter : MonoBehaviour
{
    public Text _TextLabel;
    public bool TypingCompleted;

    /// <summary>
    /// A new text stops the one being typed. TypingCompleted is false until the whole text stands.
    /// The label is taken now, so a caller may point _TextLabel elsewhere while typing goes on.
    /// </summary>
    public void AutoTypeMethod(string text)
    {
        StopAllCoroutines();
        TypingCompleted = false;
        StartCoroutine(TypeText(_TextLabel, text));
    }

    IEnumerator TypeText(Text label, string text)
    {
        label.text = "";
        foreach (char letter in text)
        {
            label.text += letter;
            yield return new WaitForSeconds(0.05f);
        }
        TypingCompleted = true;
    }
}
