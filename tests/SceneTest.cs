using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from cleared PlayerPrefs and the engine's static state, and drives the example's
/// scenes with its typed commands.
/// </summary>
public abstract class SceneTest
{
    readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
        Console.SetOut(output);
    }

    /// <summary>Runs the commands; returns all that was printed so far.</summary>
    protected string Run(params string[] lines)
    {
        foreach (var line in lines)
            Commands.Run(line);
        return output.ToString();
    }

    /// <summary>Loads the gameplay scene at that level.</summary>
    protected void Play(int level)
    {
        PlayerPrefs.SetInt("LevelNumber", level);
        Run("scene game");
    }

    protected static T Get<T>()
    {
        return PlayerLoop.Objects.SelectMany(go => go.GetComponents<T>()).First();
    }

    protected static GameObject Object(string name)
    {
        return PlayerLoop.Objects.FirstOrDefault(go => go.name == name);
    }

    protected static bool Active(string name)
    {
        return Object(name).activeSelf;
    }
}
