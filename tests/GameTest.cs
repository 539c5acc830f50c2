// Shared setup for the tests: each starts a new run of the stand-in host, with the game's runtime
// flags as on launch. The tests share the host's static state, so they run one at a time.
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        Host.Print = null;
        foreach (var flag in typeof(GameRecord).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(bool)))
            flag.SetValue(null, false);
        GameRecord.firstandthirdperson = true;
    }

    /// <summary>A new object holding the component, its fields wired as a scene's would be.</summary>
    protected static T Add<T>(string name = null) where T : Component => Host.Wire(new GameObject(name ?? typeof(T).Name).AddComponent<T>());

    protected static int Logged(string line) => Host.Logs.Count(l => l == line);
}
