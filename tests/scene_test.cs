using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine is global state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a scene of the example with the given prefs stored, presses buttons as the
/// example does, and fails on an engine error in the log.
/// </summary>
public abstract class scene_test : IDisposable
{
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected scene_test() => Console.SetOut(log);

    public void Dispose()
    {
        Console.SetOut(console);
        Assert.DoesNotContain("Error:", log.ToString());
    }

    protected string logged => log.ToString();

    protected static void start(string scene, params (string key, int value)[] prefs) => start_level(1, scene, prefs);

    protected static void start_level(int level, string scene, params (string key, int value)[] prefs)
    {
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in prefs)
            PlayerPrefs.SetInt(key, value);
        Time.timeScale = 1;
        GameManager.level_no = level;
        InGameGUI.ads_counter = 0;
        ads_manager.purchases_paid = false;
        Program.start(scene);
    }

    protected static void press(params string[] lines)
    {
        foreach (string line in lines)
            Program.press(line);
    }

    protected static GameObject obj(string name) => Host.scene.Single(o => o.name == name);
    protected static bool shown(string name) => obj(name).activeSelf;
    protected static string text(string name) => obj(name).GetComponent<Text>().text;
    protected static Image image(string name) => obj(name).GetComponent<Image>();
    protected static InGameGUI hud => obj("HUD").GetComponent<InGameGUI>();
}
