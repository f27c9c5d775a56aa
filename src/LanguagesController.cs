using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Serializable so lists of these can be filled from language data.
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
/// Holds one language's texts; the field names serve as lookup keys passed to GetWord, for example
/// "level", "completed" or "price".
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
