// Stand-in for the Unity engine, not Unity itself: the built-in components and the immediate-mode GUI
// that the game's scripts use. Nothing is rendered; what the GUI draws is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public static Matrix4x4 matrix;
        internal static string clicked;
        static HashSet<string> drawn = new HashSet<string>();
        static HashSet<string> shown = new HashSet<string>();

        public static void Label(Rect position, string text)
        {
            Draw(text);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Draw(text);
        }

        /// <summary>
        /// True in the frame in which the player clicks the button with this caption.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            return text == clicked;
        }

        /// <summary>
        /// A label is printed in the first frame it is drawn, not again while it stays on screen.
        /// </summary>
        static void Draw(string text)
        {
            if (drawn.Add(text) && !shown.Contains(text))
            {
                Console.WriteLine("Label: " + text);
            }
        }

        internal static void EndFrame()
        {
            shown = drawn;
            drawn = new HashSet<string>();
            clicked = null;
        }
    }

    public class GUIStyle
    {
    }

    public class Collider : Behaviour
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    /// <summary>
    /// No animation is played: the state machine's parameters are kept, and a state counts as
    /// current while the bool of its name is set.
    /// </summary>
    public class Animator : Behaviour
    {
        public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(parameters);
        }
    }

    public struct AnimatorStateInfo
    {
        readonly Dictionary<string, bool> parameters;

        internal AnimatorStateInfo(Dictionary<string, bool> parameters)
        {
            this.parameters = parameters;
        }

        public bool IsName(string name)
        {
            bool value;
            return parameters.TryGetValue(name, out value) && value;
        }
    }

    public class Animation : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
    }

    public class SkinnedMeshRenderer : Component
    {
        public Material material;
    }

    public class Material : Object
    {
    }

    public enum WrapMode
    {
        Once = 1,
        Loop = 2,
        PingPong = 4
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Image : Behaviour
    {
    }
}
