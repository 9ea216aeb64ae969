using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so one test runs at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a scene the way the example does and plays the player's commands through it.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    protected readonly string pictures = Directory.CreateTempSubdirectory().FullName;

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        Application.quitRequested = false;
        Application.persistentDataPath = pictures;
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(pictures, true);
        Assert.DoesNotContain("Exception", output.ToString());
    }

    protected string Log => output.ToString();
    protected string Scene => SceneManager.GetActiveScene().name;

    protected void Load(string scene, params string[] commands)
    {
        Program.Load(scene);
        Run(commands);
    }

    protected void Run(params string[] commands)
    {
        foreach (var command in commands)
        {
            Program.Run(command);
        }
    }

    protected static GameObject Find(string name) => Program.Find(name);
    protected static bool Active(string name) => Find(name).activeSelf;
    protected static string State(string name) => Find(name).GetComponent<Animator>().state;
    protected static T Get<T>(string name) => Find(name).GetComponent<T>();

    /// <summary>
    /// The sprite the object shows: its SpriteRenderer's where it has one set, else its Image's.
    /// </summary>
    protected static string Sprite(string name)
    {
        return (Get<SpriteRenderer>(name)?.sprite ?? Get<Image>(name)?.sprite)?.name;
    }

    /// <summary>
    /// Names of the objects, of those given, that are active.
    /// </summary>
    protected static string Shown(string prefix, int count)
    {
        return string.Join(" ", Enumerable.Range(0, count).Where(i => Active(prefix + i)).Select(i => prefix + i));
    }
}
