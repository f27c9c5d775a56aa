using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts as a fresh install of the game: empty prefs, no objects, no static state.</summary>
public static class Fresh
{
    public static void Reset()
    {
        foreach (System.Type type in typeof(Menu).Assembly.GetTypes())
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, null);
            }
        }
        StoreStandIn.paid = false;
        Engine.Reset();
        string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + System.Guid.NewGuid() + ".json");
        PlayerPrefs.Open(prefs);
    }
}

/// <summary>Starts the game from the menu, as the host does, after the given saved progress.</summary>
public static class Play
{
    public static Player Start(System.Action savedPrefs = null)
    {
        Fresh.Reset();
        savedPrefs?.Invoke();
        Player player = new Player(TextWriter.Null);
        player.Start();
        return player;
    }

    /// <summary>A player who has been through the first start, with these ints saved.</summary>
    public static Player Saved(params (string key, int value)[] prefs)
    {
        return Start(() => {
            PlayerPrefs.SetInt("firstTime", 1);
            PlayerPrefs.SetInt("money", 100);
            PlayerPrefs.SetInt("live", 5);
            foreach ((string key, int value) in prefs) PlayerPrefs.SetInt(key, value);
        });
    }

    /// <summary>Level N opened from the menu by a player who has reached it.</summary>
    public static Player Level(int level, params (string key, int value)[] prefs)
    {
        Player player = Saved(prefs);
        PlayerPrefs.SetInt("level" + (level - 1), 1);
        player.Run("Menu.LevelBtn " + (level - 1));
        return player;
    }

    public static void Run(this Player player, params string[] lines)
    {
        foreach (string line in lines) player.Run(line);
    }

    public static string Screen(this Player player) => string.Join("\n", player.Show());

    public static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
}
