/*
 * Starts the game at the menu with chosen saved prefs and checks first-start values, lives
 * refilled over time, the menu's animations and panels, sound settings, level buttons, and coin
 * and life purchases.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Convert.ToString on a DateTime uses the current culture, which matches how playDate is read
    /// back with Convert.ToDateTime.
    /// </summary>
    static string MinutesAgo(int minutes) => Convert.ToString(DateTime.Now.AddMinutes(-minutes));

    [Fact]
    public void FirstStartOpensLevel1With100CoinsAnd5Lives()
    {
        // A first start saves 100 coins, 5 lives, level0 as 1 and playDate as now, and the first
        // level button's Text reads 1.
        Player player = Play.Start();
        Assert.Contains("coins: 100  lives: 5  level: 1\nshown coins: 100", player.Screen());
        Assert.Equal(1, PlayerPrefs.GetInt("level0"));
        Assert.True((DateTime.Now - Convert.ToDateTime(PlayerPrefs.GetString("playDate"))).TotalMinutes < 1);
        Assert.Equal("1", Play.Find<Text>("Text").text);
    }

    [Theory]
    [InlineData(3, 31, 4)]
    [InlineData(5, 31, 5)]
    [InlineData(3, 10, 3)]
    public void ALifeComesBackEvery30MinutesUpTo5(int lives, int minutesAgo, int expected)
    {
        // 3 lives and 31 minutes give one life back (4), 5 lives stay 5, and 10 minutes add none;
        // in these cases playDate is reset to now just when 30 or more minutes have passed.
        Play.Start(() => {
            PlayerPrefs.SetInt("firstTime", 1);
            PlayerPrefs.SetInt("live", lives);
            PlayerPrefs.SetString("playDate", MinutesAgo(minutesAgo));
        });
        Assert.Equal(expected, PlayerPrefs.GetInt("live"));
        Assert.Equal(minutesAgo >= 30, (DateTime.Now - Convert.ToDateTime(PlayerPrefs.GetString("playDate"))).TotalMinutes < 1);
    }

    [Fact]
    public void TitlePopsInAndPanelsOpenAndClose()
    {
        // The title starts at scale zero and the buttons reach full scale within a second; each
        // menu panel then replaces Main while open and brings it back on close.
        Player player = Play.Start();
        Assert.Equal(Vector3.zero, Play.Find<RectTransform>("Title").localScale);
        player.Run("wait 1");
        Assert.Equal(Vector3.one, Play.Find<RectTransform>("Buttons").localScale);
        foreach ((string open, string close, string panel) in new[] { ("PlayBtn", "LevelsCloseBtn", "Levels"), ("SettingsBtn", "SettingsCloseBtn", "Settings"), ("StoreBtn", "StoreCloseBtn", "Store") })
        {
            player.Run("Menu." + open, "wait 0.5");
            Assert.Contains("panel " + panel + ":", player.Screen());
            Assert.DoesNotContain("panel Main", player.Screen());
            player.Run("Menu." + close, "wait 0.5");
            Assert.DoesNotContain("panel " + panel, player.Screen());
            Assert.Contains("panel Main: \"Settings\" \"Store\"", player.Screen());
        }
    }

    [Fact]
    public void MusicAndSoundSwitchesAreSavedAndFollowedInALevel()
    {
        // Switching music and sound off sets their prefs to 1, shows the off sprites and mutes
        // BgMusic; a level opened afterwards mutes its GameController source, and switching back
        // unmutes both.
        Player player = Play.Saved(("level10", 1));
        player.Run("Menu.SettingsBtn", "Menu.MusicBtn", "Menu.SoundBtn");
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("music"), PlayerPrefs.GetInt("sound")));
        Assert.Equal("musicOff", Play.Find<Image>("MusicButton").sprite.name);
        Assert.Equal("soundOff", Play.Find<Image>("SoundButton").sprite.name);
        Assert.True(Play.Find<AudioSource>("BgMusic").mute);
        player.Run("Menu.LevelBtn 10");
        Assert.True(Play.Find<AudioSource>("GameController").mute);
        player.Run("GameController.HomeBtn", "Menu.SoundBtn", "Menu.MusicBtn");
        Assert.Equal("soundOn", Play.Find<Image>("SoundButton").sprite.name);
        Assert.False(Play.Find<AudioSource>("BgMusic").mute);
        player.Run("Menu.LevelBtn 10");
        Assert.False(Play.Find<AudioSource>("GameController").mute);
    }

    [Fact]
    public void LevelSelectShowsProgressAndOpensALevel()
    {
        // level0 at 2 shows as solved with white text, level10 at 1 as open, and level1, with no
        // pref, as locked, blank and not clickable.
        Player player = Play.Saved(("level0", 2), ("level10", 1));
        Assert.Equal(("levelSolved", "1", true), Button("LevelButton1"));
        Assert.Equal(Color.white, Play.Find<Transform>("LevelButton1").GetChild(0).GetComponent<Text>().color);
        Assert.Equal(("levelOpen", "11", true), Button("LevelButton11"));
        Assert.Equal(("levelLocked", "", false), Button("LevelButton2"));
        player.Run("Menu.LevelBtn 10");
        Assert.Contains("scene: Game\ncoins: 100  lives: 5  level: 11", player.Screen());
        Assert.Contains("Level11: \"Which one is the biggest?\"", player.Screen());
    }

    /// <summary>
    /// Returns the button's sprite name, its first child's text and whether it is interactable.
    /// </summary>
    static (string, string, bool) Button(string name)
    {
        Transform button = Play.Find<Transform>(name);
        return (button.GetComponent<Image>().sprite.name, button.GetChild(0).GetComponent<Text>().text, button.GetComponent<Button>().interactable);
    }

    [Fact]
    public void Buy5LivesFor100Coins()
    {
        // 100 coins buy five lives, so 130 becomes 30; a second try with 30 coins changes nothing.
        Player player = Play.Saved(("live", 2), ("money", 130));
        player.Run("Menu.Buy5xLive");
        Assert.Contains("coins: 30  lives: 5  level: 1\nshown coins: 30", player.Screen());
        player.Run("Menu.Buy5xLive");
        Assert.Contains("coins: 30  lives: 5", player.Screen());
    }

    [Fact]
    public void AVideoAddsItsRewardToTheShownCoins()
    {
        // A video adds 20 to both the saved and the shown coins.
        Player player = Play.Start();
        player.Run("Menu.WatchVideoBtn");
        Assert.Contains("coins: 120  lives: 5  level: 1\nshown coins: 120", player.Screen());
    }

    [Fact]
    public void ACoinPackAddsCoinsOnlyWhenPaid()
    {
        // Without StoreStandIn.paid no pack adds coins; once paid, pack 0 adds 100 and packs 1 and
        // 2 add 1200 between them, ending at 1400.
        Player player = Play.Start();
        player.Run("Purchaser.BuyCoin 0", "Purchaser.BuyCoin 2");
        Assert.Contains("coins: 100", player.Screen());
        StoreStandIn.paid = true;
        player.Run("Purchaser.BuyCoin 0");
        Assert.Contains("shown coins: 200", player.Screen());
        player.Run("Purchaser.BuyCoin 1", "Purchaser.BuyCoin 2");
        Assert.Contains("coins: 1400  lives: 5  level: 1\nshown coins: 1400", player.Screen());
    }
}
