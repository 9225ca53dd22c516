/*
 * Drives the scenes from the console. start installs the scene list and a builder into Host, then
 * queues the first load. Each press snapshots every object's active flag and Text, sends one
 * message or advances time through Host.frame, and diffs the scene against the snapshot. The
 * builder raises loaded, which press clears first, so a scene swap caused by that press is
 * reported by name rather than as a list of destroyed objects.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: loads "main_menu", then presses a button for each line of standard input
/// ("object method [argument]" or "wait seconds"), runs a frame and prints what changed.
/// </summary>
public static class Program
{
    static bool loaded;

    public static void Main()
    {
        Console.Write(start("main_menu"));
        string line;
        while ((line = Console.ReadLine()) != null)
            if (line.Trim() != "")
                Console.Write(press(line));
    }

    public static string start(string scene)
    {
        Host.scenes = new[] { "main_menu", "1" };
        Host.build = name =>
        {
            loaded = true;
            scenes.build(name);
        };
        Application.LoadLevel(scene);
        // The load only happens inside Host.frame, so a zero-second wait builds the scene and runs
        // its first Start calls.
        return press("wait 0");
    }

    public static string press(string line)
    {
        var before = Host.scene.ToDictionary(o => o, o => (o.activeSelf, text(o)));
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length < 2)
            return "usage: <object> <method> [argument] or wait <seconds>\n";
        loaded = false;
        if (words[0] == "wait")
            Host.frame(float.Parse(words[1], CultureInfo.InvariantCulture));
        else
        {
            var target = GameObject.Find(words[0]);
            if (target == null)
                return "no active object " + words[0] + "\n";
            if (words.Length > 2)
                target.SendMessage(words[1], argument(words[2]));
            else
                target.SendMessage(words[1]);
            Host.frame(0);
        }
        var changes = new StringBuilder();
        // A load destroys every old object, so listing them would only repeat the scene line;
        // otherwise a snapshot key that now converts to false was destroyed by this press.
        if (loaded)
            changes.AppendLine("scene " + Host.scenes[Application.loadedLevel]);
        else
            foreach (var o in before.Keys.Where(o => !o))
                changes.AppendLine("destroyed " + o.name);
        foreach (var o in Host.scene)
        {
            // An object missing from the snapshot was built during this press, so it compares as
            // inactive with empty text and reports as shown plus any text it carries.
            var (was_active, was_text) = before.TryGetValue(o, out var b) ? b : (false, "");
            if (o.activeSelf != was_active)
                changes.AppendLine((o.activeSelf ? "shown " : "hidden ") + o.name);
            if (text(o) != was_text)
                changes.AppendLine(o.name + ": \"" + text(o) + "\"");
        }
        return changes.ToString();
    }

    static string text(GameObject o) => o.GetComponent<Text>()?.text ?? "";

    /// <summary>An int, true/false, the Text of the scene object so named, or else the word itself.</summary>
    static object argument(string word)
    {
        if (int.TryParse(word, out int number))
            return number;
        if (bool.TryParse(word, out bool flag))
            return flag;
        return (object)GameObject.Find(word)?.GetComponent<Text>() ?? word;
    }
}
