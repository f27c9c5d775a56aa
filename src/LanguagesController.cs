/*
 * Awake parses the English JSON resource into a Language object and publishes the component
 * through the static Instance. GetWord then answers every text lookup from that object, by list
 * index or by field name.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Serves the texts of the English language file to every scene; its object persists across loads.
/// </summary>
public class LanguagesController : MonoBehaviour {
    public static LanguagesController Instance;
    public List<LanguageWords> requests;

    private Language language;

    /// <summary>
    /// Awake runs when the object is instantiated, so Instance is set before GameController.Start
    /// or any LanguageWord.Start reads it.
    /// </summary>
    void Awake() {
        Instance = this;
        language = JsonUtility.FromJson<Language>(Resources.Load<TextAsset>("Languages/English").text);
        // Refers to the same list as language.requests, not a copy.
        requests = language.requests;
    }

    /// <summary>
    /// A key is a string field of Language, or "requests-N", "clues-N" or "solutions-N" for entry
    /// N of that list.
    /// </summary>
    public string GetWord(string key) {
        // "clues-3" splits into "clues" and "3" and returns clues[3].msg, while "level" has one
        // part and goes to the field lookup. A two-part key with another prefix also falls through
        // to the field lookup. A non-numeric or out-of-range index throws.
        string[] parts = key.Split('-');
        if (parts.Length == 2) {
            int index = int.Parse(parts[1]);
            switch (parts[0]) {
                case "requests":
                    return language.requests[index].msg;
                case "clues":
                    return language.clues[index].msg;
                case "solutions":
                    return language.solutions[index].msg;
            }
        }
        // Reads the public field named by the key through reflection. GetField returns null for a
        // key that names no field, so the call then throws.
        return (string)typeof(Language).GetField(key).GetValue(language);
    }
}

/// <summary>
/// GetWord reads only msg.
/// </summary>
[System.Serializable]
public class LanguageWords {
    public string msg;
    public string msg2;
}
[System.Serializable]
public class ClueWords {
    public string msg;
}
[System.Serializable]
public class SolutionWords {
    public string msg;
}

/// <summary>
/// JsonUtility fills the fields whose names match the JSON keys; any key absent from the file
/// leaves its field null.
/// </summary>
[System.Serializable]
public class Language {
    public List<LanguageWords> requests;
    public List<ClueWords> clues;
    public List<SolutionWords> solutions;

    public string clue;
    public string solution;
    public string clueInfo;
    public string solutionInfo;
    public string price;
    public string totalMoney;
    public string yes;
    public string no;
    public string okey;
    public string settings;
    public string store;
    public string time;
    public string nextyear;
    public string jan1;
    public string anyyear;
    public string dec30;
    public string levels;

    public string level;
    public string completed;

    public string ringbox1;
    public string ringbox2;
    public string ringbox3;

    public string pause;
    public string continueText;
    public string menu;
    public string close;
    public string music;
    public string sound;

    public string nolive;
    public string fulllive;
    public string watchvideo;
}
