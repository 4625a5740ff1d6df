/*
 * Drives the game from text. Main registers the scenes, loads the scene named by the first
 * argument or else the menu, and passes each line of standard input to Run until the input ends or
 * EngineHost.quit is set. Run splits a line into words, maps the first word to an EngineHost call
 * and resolves object names through Find. An exception from any line is printed, and the next line
 * is read. Show and Format print an object through reflection.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The start: plays the Unity player's part. It loads the menu scene, or the scene named by the first
/// argument, and takes one input a line until the input ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // Must come before Load, which looks the scene up by name. An unknown name throws here,
        // outside Run's catch, and ends the program.
        Scenes.Register();
        EngineHost.Load(args.Length > 0 ? args[0] : "Menu");
        string line;
        // quit is tested before reading, so no line is read after one makes the game quit.
        while (!EngineHost.quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>
    /// Runs one input line (the README lists them); names with spaces go in double quotes.
    /// </summary>
    public static void Run(string line)
    {
        // Keeps a double-quoted run as one word and strips its quotes: hit "Cycle 2" Player gives
        // hit, Cycle 2 and Player.
        var words = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
        try
        {
            switch (words.FirstOrDefault())
            {
                case null:
                    break;
                case "wait":
                    EngineHost.Wait(Number(words[1]));
                    break;
                case "send":
                    Find(words[1]).SendMessage(words[2], words.Length > 3 ? words[3] : null);
                    break;
                case "click":
                    EngineHost.Click(words[1]);
                    break;
                case "tap":
                    EngineHost.Tap();
                    break;
                case "touch":
                    // Fingers come as triples of phase, x and y after the keyword. For example,
                    // touch began 10 20 moved 30 40 has seven words, so (7 - 1) / 3 = 2 fingers,
                    // starting at words 1 and 4. Words past the last full triple are ignored.
                    var fingers = Enumerable.Range(0, (words.Length - 1) / 3).Select(i => 1 + 3 * i).ToArray();
                    EngineHost.Touch(fingers.Select(i => Enum.Parse<TouchPhase>(words[i], true)).ToArray(),
                        fingers.Select(i => new Vector2(Number(words[i + 1]), Number(words[i + 2]))).ToArray());
                    break;
                case "key":
                    EngineHost.Key(words[1]);
                    break;
                // Only sets the reading; no frame runs until a later wait, tap, click, key or
                // touch.
                case "tilt":
                    EngineHost.Tilt(Number(words[1]));
                    break;
                case "enter":
                    EngineHost.Trigger(Find(words[1]), Find(words[2]));
                    break;
                case "hit":
                    EngineHost.Collide(Find(words[1]), Find(words[2]));
                    break;
                case "show":
                    Show(Find(words[1]));
                    break;
                case "prefs":
                    foreach (var pair in EngineHost.Prefs)
                    {
                        Console.WriteLine(pair.Key + " = " + pair.Value);
                    }
                    break;
                default:
                    Console.WriteLine("Unknown input: " + words[0]);
                    break;
            }
        }
        catch (Exception e)
        {
            // A script's own exceptions are printed inside EngineHost.Send and do not reach here.
            // This catch reports bad input, such as a missing argument or an unknown name, number
            // or phase.
            Console.WriteLine("Could not run \"" + line + "\": " + e.Message);
        }
    }

    static float Number(string word)
    {
        // Invariant culture, so 0.5 is read with a dot whatever the system's locale.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static GameObject Find(string name)
    {
        var go = EngineHost.Find(name);
        if (go == null)
        {
            throw new ArgumentException("no object named " + name);
        }
        return go;
    }

    /// <summary>
    /// Prints the object as an inspector shows it: its state, position and its components' public
    /// fields, static ones included.
    /// </summary>
    static void Show(GameObject go)
    {
        Console.WriteLine(go.name + (go.activeInHierarchy ? " (active)" : " (inactive)") + " at " + go.transform.position);
        foreach (var c in go.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            // DeclaredOnly leaves out fields inherited from base classes. Static brings in shared
            // state such as GuiController's flags, which is printed again with every instance of
            // the type.
            var fields = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
            string state = c is Behaviour b && !b.enabled ? " (disabled)" : "";
            Console.WriteLine("  " + c.GetType().Name + state + ": " + string.Join(", ", fields.Select(f => f.Name + " = " + Format(f.GetValue(c)))));
        }
    }

    static string Format(object value)
    {
        if (value is UnityEngine.Object o)
        {
            return o ? o.name : "null";
        }
        // Collections print item by item in brackets, each item through Format again, so a
        // GameObject[] shows as [Rider0, Rider1, Rider2, Rider3]. Strings are excluded because
        // they are also IEnumerable.
        if (value is IEnumerable list && !(value is string))
        {
            return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
        }
        return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
