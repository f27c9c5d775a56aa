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
