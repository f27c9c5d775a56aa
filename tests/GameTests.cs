/*
 * Opens level 11 from the menu and checks how lives, hearts, coins, panels and saved progress
 * change after scripted commands. Reassigning the player variable starts a new install with a new
 * prefs file, so each block after it does not depend on the one before.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    /// <summary>Level 11: a tap on "True" wins, on "Wrong" costs a life.</summary>
    static Player Level11(params (string key, int value)[] prefs) => Play.Level(11, prefs);

    [Fact]
    public void TextsComeFromTheLanguageFile()
    {
        Player player = Level11();
        player.Run("GameController.PauseBtn", "wait 1.5");
        Assert.Contains("panel Pause: \"Pause\" \"Continue\" \"Menu\"", player.Screen());
        Assert.Contains("Level11: \"Which one is the biggest?\"", player.Screen());
    }

    [Fact]
    public void HeartsMatchLivesAndNoLivesOpensTheRefillPanel()
    {
        // Five heart places with one # for each remaining life, so 3 lives show ###..
        Player player = Level11(("live", 3));
        Assert.Contains("hearts: ###..", player.Screen());
        // With no lives the refill panel opens and shows the 70 coins, and a tap on True must then
        // not complete the level.
        player = Level11(("live", 0), ("money", 70));
        player.Run("wait 1.5");
        Assert.Contains("panel NoLives: \"No lives left\" \"Fill lives\" \"Watch a video\" \"Menu\" \"70\"", player.Screen());
        player.Run("tap True", "wait 2");
        Assert.DoesNotContain("Completed", player.Screen());
    }

    [Fact]
    public void AWrongMoveCostsALifeUntilNoneAreLeft()
    {
        // From 2 lives the first wrong tap saves 1 and shows the Wrong panel, which is gone a
        // second later; the second tap saves 0 and opens the refill panel instead.
        Player player = Level11(("live", 2));
        player.Run("tap Wrong");
        Assert.Equal(1, PlayerPrefs.GetInt("live"));
        Assert.Contains("panel Wrong", player.Screen());
        player.Run("wait 1");
        Assert.Contains("hearts: #....", player.Screen());
        Assert.DoesNotContain("panel", player.Screen());
        player.Run("tap Wrong", "wait 2");
        Assert.Equal(0, PlayerPrefs.GetInt("live"));
        Assert.Contains("panel NoLives:", player.Screen());
    }

    [Fact]
    public void BuyLivesAndWatchAVideoOnTheRefillPanel()
    {
        // Coins go 130, then 150 after the video's reward of 20, then 50 once five lives cost 100,
        // and the hearts refill as the panel closes.
        Player player = Level11(("live", 0), ("money", 130));
        player.Run("GameController.WatchVideoBtn");
        Assert.Contains("\"150\"", player.Screen());
        player.Run("GameController.BuyLiveBtn", "wait 0.5");
        Assert.Contains("coins: 50  lives: 5  level: 11", player.Screen());
        Assert.Contains("hearts: #####", player.Screen());
        Assert.DoesNotContain("panel", player.Screen());
    }

    [Fact]
    public void ASolvedLevelIsSavedAndTheNextOpened()
    {
        Player player = Level11();
        // 63 seconds show as 01:03; the solved level's pref becomes 2, the next level's becomes 1,
        // and currentLevel holds the next index, 11.
        player.Run("wait 63", "tap True", "wait 3");
        Assert.Contains("panel Completed: \"Level 11 completed\" \"Time\" \"01:03\" \"Menu\"", player.Screen());
        Assert.Equal((2, 1, 11), (PlayerPrefs.GetInt("level10"), PlayerPrefs.GetInt("level11"), PlayerPrefs.GetInt("currentLevel")));
        Assert.True(Play.Find<Button>("NextButton").interactable);

        // On the last level, index 49, currentLevel stays 49 and NextButton is disabled.
        player = Play.Saved(("level49", 1));
        player.Run("Menu.LevelBtn 49", "tap True", "wait 2");
        Assert.Contains("Level 50 completed", player.Screen());
        Assert.Equal(49, PlayerPrefs.GetInt("currentLevel"));
        Assert.False(Play.Find<Button>("NextButton").interactable);
    }

    [Fact]
    public void PauseAndContinue()
    {
        Player player = Level11();
        // A tap while the pause panel is open neither wins nor costs a life; after Continue the
        // same tap completes the level.
        player.Run("GameController.PauseBtn", "tap True", "wait 2");
        Assert.Contains("panel Pause", player.Screen());
        Assert.Equal(5, PlayerPrefs.GetInt("live"));
        player.Run("GameController.ContinueBtn", "wait 1.5", "tap True", "wait 2");
        Assert.Contains("Level 11 completed", player.Screen());
    }

    [Fact]
    public void ACluePaidOnceThenFreeAndASolution()
    {
        // The first clue costs 25 of 100 coins; reopening it shows the text without charging
        // again, and the solution then costs 50, taking 75 down to 25.
        Player player = Level11();
        player.Run("GameController.ClueBtn", "wait 1.5");
        Assert.Contains("panel Clue: \"Clue\" \"Buy a clue for this level?\" \"Price: \" \"Your coins: \" \"25\" \"100\" \"Yes\" \"No\"", player.Screen());
        player.Run("GameController.ClueYesBtn");
        Assert.Contains("coins: 75", player.Screen());
        Assert.Contains("\"Look again.\" \"OK\"", player.Screen());
        player.Run("GameController.ClueOkeyBtn", "wait 1.5", "GameController.ClueBtn", "wait 1.5");
        Assert.Contains("panel Clue: \"Clue\" \"Look again.\" \"OK\"", player.Screen());
        Assert.Contains("coins: 75", player.Screen());
        player.Run("GameController.ClueOkeyBtn", "wait 1.5", "GameController.SolutionBtn", "GameController.SolutionYesBtn", "wait 1.5");
        Assert.Contains("coins: 25", player.Screen());
        Assert.Contains("panel Solution: \"Solution\" \"Tap the true answer.\" \"OK\"", player.Screen());
    }

    [Fact]
    public void TooFewCoinsBuyNothing()
    {
        // With 20 coins, buying lives, a clue or the solution leaves money and lives unchanged,
        // and the solution panel keeps asking instead of showing the answer.
        Player player = Level11(("money", 20), ("live", 0));
        player.Run("GameController.BuyLiveBtn");
        Assert.Equal((20, 0), (PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("live")));
        player = Level11(("money", 20));
        player.Run("GameController.ClueBtn", "GameController.ClueYesBtn", "GameController.ClueNoBtn", "wait 1.5", "GameController.SolutionBtn", "GameController.SolutionYesBtn");
        Assert.Equal(20, PlayerPrefs.GetInt("money"));
        Assert.Contains("panel Solution at", player.Screen());
        Assert.Contains("\"Buy the solution for this level?\"", player.Screen());
    }

    [Fact]
    public void HomeRestartNextAndPreviousLevel()
    {
        // Restart keeps coins and lives as they were, and NextBtn, NextLevel and PrevLevel each
        // step one level; PrevLevel on level 1 and Restart on level 50 stay where they are.
        Player player = Level11();
        player.Run("tap True", "wait 2", "GameController.RestartBtn");
        Assert.Contains("coins: 100  lives: 5  level: 11", player.Screen());
        player.Run("tap True", "wait 2", "GameController.NextBtn");
        Assert.Contains("Level12: \"Find the answer behind the window.\"", player.Screen());
        player.Run("GameController.NextLevel");
        Assert.Contains("Level13:", player.Screen());
        player.Run("GameController.PrevLevel", "GameController.PrevLevel");
        Assert.Contains("Level11:", player.Screen());
        player.Run("GameController.HomeBtn");
        Assert.Contains("scene: Menu", player.Screen());

        player = Play.Saved();
        player.Run("Menu.LevelBtn 0", "GameController.PrevLevel");
        Assert.Contains("coins: 100  lives: 5  level: 1", player.Screen());

        player = Play.Level(50);
        player.Run("tap True", "wait 2", "GameController.RestartBtn");
        Assert.Contains("Level50:", player.Screen());
    }
}
