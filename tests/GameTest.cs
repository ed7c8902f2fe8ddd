// Each test starts a fresh game: its own PlayerPrefs file, GlobalCtrl's statics as at launch, a fresh engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    protected readonly Host host;
    readonly string prefs;

    protected GameTest()
    {
        prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);
        Relaunch();
        host = new Host();
    }

    static readonly List<(FieldInfo field, object value)> launch = new List<(FieldInfo, object)>();

    static GameTest()
    {
        foreach (var t in new[] { typeof(GlobalCtrl), typeof(SceneCtrl), typeof(Skill) })
            foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                if (!f.IsLiteral && !f.IsInitOnly) launch.Add((f, f.GetValue(null)));
    }

    /// <summary>The statics as a new run of the app has them (the values seen before any test ran); the PlayerPrefs file stays.</summary>
    protected static void Relaunch()
    {
        foreach (var (f, v) in launch)
            f.SetValue(null, v switch
            {
                Array a => a.Clone(),
                Player => new Player(),
                System.Collections.ICollection c => Activator.CreateInstance(c.GetType()),
                _ => v,
            });
        UnityEngine.Random.InitState(7);
        UnityEngine.Debug.echo = false;
        UnityEngine.Debug.history.Clear();
        Application.quitRequested = false;
    }

    /// <summary>The player leaves the app with the start's quit and launches it again.</summary>
    protected void QuitAndRelaunch()
    {
        Run("quit");
        Relaunch();
        host.Start();
    }

    protected void Run(params string[] lines)
    {
        foreach (var l in lines)
        {
            var answer = host.Run(l);
            Assert.False(answer.StartsWith("no "), l + ": " + answer);
        }
    }

    /// <summary>A new story game from the start menu: easy, warrior, named Alice.</summary>
    protected void NewGame(string race = "ButtonWarriorPress")
    {
        host.Start();
        Run("press StartMenuScripts.NewStoryGamePress");
        if (GlobalCtrl.isConfirming && host.Run("show").Contains("ConfirmDlg")) Run("press ConfirmDlg.ButtonOKPress");
        Run("press DifficultyDlg.ButtonEasyPress", "press RaceChoose." + race, "type InputNameDlg.NameText Alice", "press InputNameDlg.ButtonOKPress");
    }

    public void Dispose()
    {
        var thrown = UnityEngine.Debug.history.FirstOrDefault(l => l.StartsWith("Exception:"));
        Engine.Reset();
        if (File.Exists(prefs)) File.Delete(prefs);
        Assert.True(thrown == null, thrown);
    }
}
