/*
 * Builds a bare LanguagesController on a new GameObject after a reset, then checks that GetWord
 * returns both plain fields and hyphenated list entries, and that the requests list holds 50
 * entries with second prompts for levels 39 and 46.
 */
using UnityEngine;
using Xunit;

public class LanguageTests
{
    static LanguagesController Load()
    {
        Fresh.Reset();
        return new GameObject("LanguagesController", typeof(LanguagesController)).GetComponent<LanguagesController>();
    }

    [Fact]
    public void GetWordGivesAFieldOrAListEntry()
    {
        LanguagesController languages = Load();
        Assert.Equal("Level", languages.GetWord("level"));
        Assert.Equal("The ring is in this box.", languages.GetWord("ringbox1"));
        Assert.Equal("Catch 5 mice.", languages.GetWord("requests-2"));
        Assert.Equal("Press + 3 times, then OK.", languages.GetWord("solutions-15"));
        Assert.Equal("Mosquitoes love light.", languages.GetWord("clues-8"));
    }

    [Fact]
    public void SecondPromptsOfLevels39And46()
    {
        LanguagesController languages = Load();
        Assert.Equal(50, languages.requests.Count);
        // The list counts from zero, so index 38 is level 39.
        Assert.Equal("Now tap the big ones.", languages.requests[38].msg2);
        Assert.Equal("Now tap them in order.", languages.requests[45].msg2);
    }
}
