using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, as Unity does: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh run of the game would: its scripts' statics at their defaults, no saved
/// prefs, and what the game prints kept for the test to read.
/// </summary>
public abstract class GameTest
{
    protected readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Scenes.Register();
        EngineHost.Reset(1);
        foreach (var type in typeof(GuiController).Assembly.GetTypes())
        {
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (type.Namespace == null && !field.IsLiteral && !field.IsInitOnly)
                {
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                }
            }
        }
        Console.SetOut(output);
    }

    /// <summary>
    /// From the menu to the rider selection.
    /// </summary>
    protected static void Riders()
    {
        EngineHost.Load("Menu");
        Play("send MainMenu BtnController Play", "wait 1.1");
    }

    /// <summary>
    /// On to the mode selection with the first rider.
    /// </summary>
    protected static void Modes()
    {
        Riders();
        Play("send PlayerSelection BtnController Play", "wait 1.1");
    }

    /// <summary>
    /// Into the race through the menus: the mode button, then the buttons of its next screen.
    /// </summary>
    protected static void Race(string mode, params string[] buttons)
    {
        Modes();
        Play("send ModeSelection " + mode);
        foreach (var button in buttons)
        {
            Play("send " + button);
        }
        Play("wait 2.1");
    }

    protected int Count(string text)
    {
        return output.ToString().Split(text).Length - 1;
    }

    protected static void Play(params string[] lines)
    {
        foreach (var line in lines)
        {
            Program.Run(line);
        }
    }

    protected static GameObject Find(string name)
    {
        return EngineHost.Find(name);
    }

    protected static string Text(string name)
    {
        return Find(name).GetComponent<UnityEngine.UI.Text>().text;
    }
}
