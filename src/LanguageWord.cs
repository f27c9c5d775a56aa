/*
 * Sets its Text to the translated string for word at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageWord : MonoBehaviour
{
    public string word;
    void Start()
    {
        GetComponent<Text>().text = LanguagesController.Instance.GetWord(word);
    }
}
