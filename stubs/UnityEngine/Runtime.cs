// Stand-in for the Unity engine, not Unity itself: time, input, saved prefs and the application calls
// that the game's scripts make. The host (EngineHost) sets the time and the input of each frame.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// The frame's time, or the fixed step's inside FixedUpdate.
        /// </summary>
        public static float deltaTime { get; internal set; }
        public static float smoothDeltaTime { get; internal set; }
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
        public int tapCount;
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        internal static Touch[] touches = new Touch[0];
        internal static bool mouseDown;
        internal static readonly HashSet<string> keys = new HashSet<string>();

        public static Vector3 acceleration { get; internal set; }

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        /// <summary>
        /// Only button 0 can report a press here; Unity also reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        /// <summary>
        /// A key name the stub does not know simply gives false, where Unity throws an exception
        /// for an unknown key name.
        /// </summary>
        public static bool GetKeyDown(string name)
        {
            return keys.Contains(name.ToLowerInvariant());
        }

        /// <summary>
        /// This reads the same per-frame key set as GetKeyDown, so a key counts as released in the
        /// same frame it counts as pressed; Unity reports the release in a later frame of its own.
        /// </summary>
        public static bool GetKeyUp(KeyCode key)
        {
            return keys.Contains(key.ToString().ToLowerInvariant());
        }

        internal static void EndFrame()
        {
            touches = new Touch[0];
            mouseDown = false;
            keys.Clear();
        }
    }

    /// <summary>
    /// Kept in a plain text file in the working folder, one "key TAB value" a line, so that progress
    /// outlives a run as it does on a device.
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "playerprefs.txt";
        static Dictionary<string, string> values;

        internal static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FileName))
                    {
                        foreach (var line in File.ReadAllLines(FileName))
                        {
                            var parts = line.Split('\t');
                            values[parts[0]] = parts[1];
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string value;
            int number;
            return Values.TryGetValue(key, out value) && int.TryParse(value, out number) ? number : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static string GetString(string key)
        {
            string value;
            return Values.TryGetValue(key, out value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            string old;
            if (Values.TryGetValue(key, out old) && old == value)
            {
                return;
            }
            values[key] = value;
            var lines = new List<string>();
            foreach (var pair in values)
            {
                lines.Add(pair.Key + "\t" + pair.Value);
            }
            File.WriteAllLines(FileName, lines);
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, string>();
            File.Delete(FileName);
        }
    }

    public static class Application
    {
        public static void LoadLevel(int index)
        {
            EngineHost.LoadAtFrameEnd(index);
        }

        public static void LoadLevelAsync(string levelName)
        {
            EngineHost.LoadAtFrameEnd(levelName);
        }

        /// <summary>
        /// Nothing is opened; the URL is only written to the console, unlike Unity, which opens it
        /// in the browser.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("URL opened: " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Application quit");
            EngineHost.quit = true;
        }

        /// <summary>
        /// No renderer is rebuilt, so the file holds a blank one-pixel PNG.
        /// </summary>
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(filename, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
            Console.WriteLine("Screenshot saved: " + filename);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed at 1024 by 768 unless code assigns these fields; Unity reports
        /// the real display or window size.
        /// </summary>
        public static int width = 1024;
        public static int height = 768;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }
}
