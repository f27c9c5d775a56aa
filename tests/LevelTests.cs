/*
 * Plays each of the 50 levels twice from the menu, once with a winning script and once with a
 * losing one, then checks rules that single levels keep: keypad length, counter bounds, ignored
 * input during pause, order puzzles and the last level. Scripts are pipe-separated command strings
 * that Run splits into separate Player.Run calls, so a whole sequence fits in one cell of the data
 * table.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
    static void Run(Player player, string commands) => player.Run(commands.Split('|'));

    /// <summary>
    /// Plus(3) gives "tap Plus|tap Plus|tap Plus", ready to join into a script.
    /// </summary>
    static string Plus(int times) => string.Join("|", Enumerable.Repeat("tap Plus", times));

    /// <summary>
    /// Each row is level number, win script, lose script; a lose script only has to cost one life,
    /// so many are a single tap on Wrong. Level 12 builds its moves with
    /// FormattableString.Invariant, so 0.1 keeps a dot as its decimal point whatever the current
    /// culture.
    /// </summary>
    public static TheoryData<int, string, string> Levels => new TheoryData<int, string, string>
    {
        { 1, "tilt 0 1 0|wait 0.5", "tap Wrong" },
        { 2, "touch pigSleep|wait 2.3|release|wait 1.5", "tap pigSleep" },
        { 3, "wait 0.2|tap Mouse|wait 0.2|tap Mouse|wait 0.2|tap Mouse|wait 0.2|tap Mouse|wait 0.2|tap Mousee", "tap Wrong" },
        { 4, "tap 0 0|tap -1 1|tap -1 1|tap 0 -1|tap -1 1|tap OK", "tap OK" },
        { 5, "touch catHead dogHead|move -1.25 0 1.25 0|move -1.5 0 1.5 0|move -1.75 0 1.75 0|release", "tap catHead" },
        { 6, "shake 0.4", "tap Wrong" },
        { 7, "tap Plus|tap Okey", "tap Okey" },
        { 8, "shake 0.4|" + Plus(7) + "|tap Okey", "tap Okey" },
        { 9, "tap 0 0.7|wait 1.5", "tap electric" },
        { 10, "touch Balloon|move -2 3|release|touch Balloon|move -0.7 3|release|touch Balloon|move 2 3|release", "tap Balloon" },
        { 11, "tap True", "tap Wrong" },
        { 12, "touch 0 1|" + string.Join("|", Enumerable.Range(1, 11).Select(i => FormattableString.Invariant($"move {i / 10f} 1"))) + "|move 3 1|release|tap True", "tap True" },
        { 13, "tilt 0 0 0.5|tap True", "tap Door" },
        { 14, "touch True|wait 2.1|release", "tap True" },
        { 15, "touch -1 2 1 2|move -0.875 2 0.875 2|move -0.75 2 0.75 2|release|touch Elephant|move 0.25 0|move 0 0|move -0.25 0|move -0.5 0|release", "tap Elephant" },
        { 16, Plus(3) + "|tap Okey", "tap Okey" },
        { 17, "touch True|shake 0.4|release", "shake 0.4" },
        { 18, "touch True|move 0 -2.5|release", "tap True" },
        { 19, "tap True", "tap Wrong" },
        { 20, "touch LambLast|wait 1.5|release|tap True", "tap Wrong" },
        { 21, "shake 0.4", "tap 0 0" },
        { 22, Plus(5) + "|tap Okey", "tap Okey" },
        { 23, "tap 1 -1|tap 0 -2|tap 1 -1|tap OK", "tap 1 -1|tap OK" },
        { 24, "tap True", "tap Okey" },
        { 25, "tap Minus|tap Okey", "tap Okey" },
        { 26, "tap 0 -1|tilt 1 0 0|tap OK", "tap 0 -1|tap OK" },
        { 27, "tap True", "tap Wrong" },
        { 28, Plus(14) + "|tap Okey", "tap Okey" },
        { 29, "tap One|tap Two|tap Three", "tap Two" },
        { 30, "touch Cloud Cloud1|move -1.25 0 1.25 0|move -1.5 0 1.5 0|move -1.75 0 1.75 0|release", "tap Cloud" },
        { 31, "touch True|move 0 1.2|release|wait 2", "tap Wrong" },
        { 32, "shake 0.3", "tap 0 0" },
        { 33, "tap True|tap True|wait 2.1|tap True|tap True", "tap Wrong" },
        { 34, "tilt -1 0 0", "tap Wrong" },
        { 35, "touch 1 -3|move -1.5 -0.4|release|touch 2 -3|move -1.5 -0.4|release", "touch Tomato|move -1.5 -0.4|release" },
        { 36, "tap True|tap True", "tap Wrong" },
        { 37, "touch True|move -2 0|release", "tap Wrong" },
        { 38, "tap True|tap True|tap True", "tap 0 -4" },
        { 39, "tap Small|tap Small|tap Big|tap Big|tap Big|tap Big", "tap Big" },
        { 40, "tap True|wait 0.5", "tap Box1" },
        { 41, "touch Yellow|move Blue|release", "tap Wrong" },
        { 42, "touch True1 True2|wait 2.1|release", "touch True1|release" },
        { 43, "tap True", "tap Wrong" },
        { 44, "tap True|tap True|tap True", "tap Wrong" },
        { 45, "tap True", "tap Wrong" },
        { 46, "tap Okey|tap One|tap Two|tap Three", "tap Okey|tap Two" },
        { 47, Plus(16) + "|tap Okey", "tap Okey" },
        { 48, "touch Invisible|shake 0.3|release", "tap Wrong" },
        { 49, "touch Cloud1|move 0 1|release|touch Cloud2|move 0 2|release", "tap Wrong" },
        { 50, "tap True", "tap Wrong" },
    };

    [Theory]
    [MemberData(nameof(Levels))]
    public void EachLevelIsWonAndLost(int level, string win, string lose)
    {
        // A win followed by three seconds must show the completed panel, set the level's pref to 2
        // and keep all 5 lives; for level 11 that pref is level10.
        Player player = Play.Level(level);
        Run(player, win);
        player.Run("wait 3");
        Assert.Contains($"\"Level {level} completed\"", player.Screen());
        Assert.Equal(2, PlayerPrefs.GetInt("level" + (level - 1)));
        Assert.Equal(5, PlayerPrefs.GetInt("live"));

        // A fresh player then loses once, so lives drop from 5 to 4 and the hearts read ####. a
        // second later.
        player = Play.Level(level);
        Run(player, lose);
        player.Run("wait 1");
        Assert.Equal(4, PlayerPrefs.GetInt("live"));
        Assert.Contains("hearts: ####.", player.Screen());
    }
}

public class LevelRuleTests
{
    /// <summary>
    /// Reads the Text named Count, which holds the value on keypad and counter levels.
    /// </summary>
    static string Count() => Play.Find<UnityEngine.UI.Text>("Count").text;

    [Fact]
    public void KeypadTakesAtMost7DigitsAndRemoveClearsIt()
    {
        // Each of the eight taps at 0 0 adds a 5, but only seven digits are kept; Remove then
        // empties the field.
        Player player = Play.Level(4);
        for (int i = 0; i < 8; i++) player.Run("tap 0 0");
        Assert.Equal("5555555", Count());
        player.Run("tap Remove");
        Assert.Equal("", Count());
    }

    [Fact]
    public void CounterStaysBetween0And50()
    {
        // Minus at 0 stays at 0 and 51 taps on Plus stop at 50; on level 25 two taps on Minus
        // reach -1, so that counter is not held at zero.
        Player player = Play.Level(7);
        player.Run("tap Minus");
        Assert.Equal("0", Count());
        for (int i = 0; i < 51; i++) player.Run("tap Plus");
        Assert.Equal("50", Count());
        player = Play.Level(25);
        player.Run("tap Minus", "tap Minus");
        Assert.Equal("-1", Count());
    }

    [Fact]
    public void NoInputCountsWhileTheGameIsNotReady()
    {
        // Taps made after the pause button change neither the counter nor the lives, even the tap
        // on Okey.
        Player player = Play.Level(7);
        player.Run("GameController.PauseBtn", "tap Plus", "tap Okey");
        Assert.Equal("0", Count());
        Assert.Equal(5, PlayerPrefs.GetInt("live"));
    }

    [Theory]
    [InlineData(13, "tilt 0 0 1")]
    [InlineData(17, "shake 0.4")]
    [InlineData(21, "shake 0.4")]
    public void NoShakeOrTiltCountsWhileThePauseIsOpen(int level, string move)
    {
        // The screen text is compared whole, so any change caused by the tilt or shake while
        // paused, such as a new panel, fails the test.
        Player player = Play.Level(level);
        player.Run("GameController.PauseBtn", "wait 2");
        string paused = player.Screen();
        player.Run(move, "wait 1");
        Assert.Equal(paused, player.Screen());
    }

    [Fact]
    public void NextLevelStaysOnTheLastLevel()
    {
        // NextLevel on the last level keeps currentLevel at index 49 and stays on level 50.
        Player player = Play.Level(50);
        player.Run("GameController.NextLevel");
        Assert.Equal(49, PlayerPrefs.GetInt("currentLevel"));
        Assert.Contains("Level50:", player.Screen());
    }

    [Theory]
    [InlineData(29, "", "tap One|tap Three")]
    [InlineData(46, "tap Okey|", "tap One|tap Three")]
    public void AWrongOrderShowsAllAgainAndStartsOver(int level, string start, string wrong)
    {
        // Level 46 needs Okey before its ordered taps; One then Three costs a life and brings One
        // back, and a second later One, Two, Three wins.
        Player player = Play.Level(level);
        player.Run((start + wrong).Split('|'));
        Assert.Equal(4, PlayerPrefs.GetInt("live"));
        Assert.True(GameObject.Find("One").activeInHierarchy);
        player.Run("wait 1", "tap One", "tap Two", "tap Three", "wait 2");
        Assert.Contains($"\"Level {level} completed\"", player.Screen());
    }

    [Fact]
    public void Level33TargetIsNotTrueFor2SecondsAfterTheSecondTap()
    {
        // Two taps hide True, and 1.5 seconds later, still inside the 2-second window, a tap on
        // asdasd costs a life.
        Player player = Play.Level(33);
        player.Run("tap True", "tap True", "wait 1.5");
        Assert.Null(GameObject.Find("True"));
        player.Run("tap asdasd");
        Assert.Equal(4, PlayerPrefs.GetInt("live"));
    }
}
