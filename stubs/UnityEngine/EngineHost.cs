// Stand-in for the Unity player, not Unity itself: loads the scenes that the host registers, runs
// their frames and message calls, Invoke and coroutines, and takes the player's input for the next
// frame. There is no renderer and no physics engine: the host delivers trigger and collision messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>
        /// Seconds per frame, 0.02 after Reset. FixedUpdate runs every Time.fixedDeltaTime of game
        /// time, as in Unity: once a frame at this rate, and none, one or more at another.
        /// </summary>
        public static float FrameTime = 0.02f;

        public static bool quit;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<KeyValuePair<float, Object>> doomed = new List<KeyValuePair<float, Object>>();
        static readonly List<string> buildOrder = new List<string>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static bool building;
        static string nextScene;
        static int frame;
        static float fixedTime;
        static Touch[] lastTouches = new Touch[0];
        static float lastTapTime = -1;

        internal class Invocation
        {
            public MonoBehaviour owner;
            public string name;
            public float due, rate;
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public float time;
        }

        /// <summary>
        /// Adds a scene to the build under the next build index.
        /// </summary>
        public static void Register(string sceneName, Action build)
        {
            if (!builders.ContainsKey(sceneName))
            {
                buildOrder.Add(sceneName);
            }
            builders[sceneName] = build;
        }

        /// <summary>
        /// The saved player prefs, as the host prints them.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, string>> Prefs
        {
            get { return PlayerPrefs.Values; }
        }

        /// <summary>
        /// Unloads the current scene and builds the named one; its objects then get Awake and OnEnable.
        /// </summary>
        public static void Load(string sceneName)
        {
            foreach (var go in objects.ToArray())
            {
                Destroy(go, 0);
            }
            if (sceneName == null)
            {
                return;
            }
            building = true;
            builders[sceneName]();
            building = false;
            Console.WriteLine("Scene loaded: " + sceneName);
            foreach (var go in objects.ToArray())
            {
                Refresh(go);
            }
        }

        internal static void LoadAtFrameEnd(string sceneName)
        {
            nextScene = sceneName;
        }

        internal static void LoadAtFrameEnd(int buildIndex)
        {
            nextScene = buildOrder[buildIndex];
        }

        /// <summary>
        /// Starts over as a new run: no scene, no saved prefs, time at zero and no input.
        /// </summary>
        public static void Reset(int seed)
        {
            Load(null);
            PlayerPrefs.DeleteAll();
            Random.InitState(seed);
            invokes.Clear();
            routines.Clear();
            doomed.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            FrameTime = 0.02f;
            fixedTime = 0;
            Input.acceleration = Vector3.zero;
            lastTouches = new Touch[0];
            lastTapTime = -1;
            quit = false;
        }

        public static void Wait(float seconds)
        {
            for (float t = 0; t < seconds - FrameTime / 2 && !quit; t += FrameTime)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            frame++;
            Time.deltaTime = Time.smoothDeltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var c in Components())
            {
                if (c.live && !c.started)
                {
                    c.started = true;
                    var routine = Send(c, "Start", null) as IEnumerator;
                    if (routine != null)
                    {
                        StartRoutine((MonoBehaviour)c, routine);
                    }
                }
            }
            Time.deltaTime = Time.fixedDeltaTime;
            for (fixedTime += Time.smoothDeltaTime; fixedTime > Time.fixedDeltaTime - 0.0001f; fixedTime -= Time.fixedDeltaTime)
            {
                Each("FixedUpdate");
            }
            Time.deltaTime = Time.smoothDeltaTime;
            Each("Update");
            RunRoutines();
            RunInvokes();
            Each("LateUpdate");
            Each("OnGUI");
            foreach (var d in doomed.ToArray())
            {
                if (d.Key <= Time.time)
                {
                    doomed.Remove(d);
                    Destroy(d.Value, 0);
                }
            }
            GUI.EndFrame();
            Input.EndFrame();
            if (nextScene != null)
            {
                string sceneName = nextScene;
                nextScene = null;
                Load(sceneName);
            }
        }

        /// <summary>
        /// Any object of the scene, active or not, by name.
        /// </summary>
        public static GameObject Find(string name)
        {
            return objects.Find(go => go.name == name);
        }

        /// <summary>
        /// An object kept outside the scene, as a prefab is: only copies of it take part.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name);
            objects.Remove(go);
            go.inScene = false;
            return go;
        }

        public static void Tap()
        {
            Input.mouseDown = true;
            Frame();
        }

        public static void Key(string name)
        {
            Input.keys.Add(name.ToLowerInvariant());
            Frame();
        }

        public static void Click(string caption)
        {
            GUI.clicked = caption;
            Frame();
        }

        public static void Tilt(float x)
        {
            Input.acceleration = new Vector3(x, 0, 0);
        }

        /// <summary>
        /// One frame with these fingers down. The movement since each finger's last position and the
        /// count of quick taps are worked out here, as the device does.
        /// </summary>
        public static void Touch(TouchPhase[] phases, Vector2[] positions)
        {
            var touches = new Touch[phases.Length];
            for (int i = 0; i < touches.Length; i++)
            {
                var last = i < lastTouches.Length ? lastTouches[i] : new Touch { position = positions[i] };
                touches[i] = new Touch { phase = phases[i], position = positions[i], tapCount = last.tapCount };
                touches[i].deltaPosition = phases[i] == TouchPhase.Began ? Vector2.zero : positions[i] - last.position;
                if (i == 0 && phases[i] == TouchPhase.Began)
                {
                    touches[i].tapCount = Time.time - lastTapTime <= 0.5f ? last.tapCount + 1 : 1;
                    lastTapTime = Time.time;
                }
            }
            Input.touches = lastTouches = touches;
            Frame();
        }

        /// <summary>
        /// Delivers OnTriggerEnter to target, as the physics engine does when other enters its
        /// trigger; a disabled collider on either side keeps it from happening.
        /// </summary>
        public static void Trigger(GameObject target, GameObject other)
        {
            if (Touching(target, other))
            {
                target.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
            }
        }

        public static void Collide(GameObject target, GameObject other)
        {
            if (Touching(target, other))
            {
                target.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
            }
        }

        static bool Touching(GameObject a, GameObject b)
        {
            var ca = a.GetComponent<Collider>();
            var cb = b.GetComponent<Collider>();
            return a.activeInHierarchy && b.activeInHierarchy && ca && cb && ca.enabled && cb.enabled;
        }

        internal static List<GameObject> Live()
        {
            return objects.FindAll(go => go.activeInHierarchy);
        }

        static List<Component> Components()
        {
            var all = new List<Component>();
            foreach (var go in objects)
            {
                all.AddRange(go.components);
            }
            return all;
        }

        static void Each(string message)
        {
            foreach (var c in Components())
            {
                if (c.live && c.started)
                {
                    Send(c, message, null);
                }
            }
        }

        /// <summary>
        /// Brings the messages of the object and everything under it in line with its active state:
        /// Awake the first time it is active, then OnEnable or OnDisable.
        /// </summary>
        internal static void Refresh(GameObject go)
        {
            foreach (var c in go.components.ToArray())
            {
                Refresh(c);
            }
            foreach (var child in go.transform.children.ToArray())
            {
                Refresh(child.gameObject);
            }
        }

        internal static void Refresh(Component c)
        {
            if (building || c.destroyed)
            {
                return;
            }
            bool active = c.gameObject.activeInHierarchy;
            if (active && !c.awoken)
            {
                c.awoken = true;
                Send(c, "Awake", null);
            }
            bool live = active && (!(c is Behaviour b) || b.enabled);
            if (live != c.live && c.awoken)
            {
                c.live = live;
                Send(c, live ? "OnEnable" : "OnDisable", null);
            }
        }

        internal static void Destroy(Object obj, float t)
        {
            if (t > 0)
            {
                doomed.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
                return;
            }
            var go = (GameObject)obj;
            foreach (var child in go.transform.children.ToArray())
            {
                Destroy(child.gameObject, 0);
            }
            go.destroyed = true;
            Refresh(go);
            go.components.ForEach(c => c.destroyed = true);
            objects.Remove(go);
        }

        internal static GameObject Clone(GameObject original)
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            foreach (var c in original.components)
            {
                if (!(c is Transform))
                {
                    var k = (Component)c.Copy();
                    k.gameObject = copy;
                    k.awoken = k.live = k.started = false;
                    copy.components.Add(k);
                }
            }
            Refresh(copy);
            return copy;
        }

        internal static void Schedule(MonoBehaviour owner, string name, float time, float rate)
        {
            invokes.Add(new Invocation { owner = owner, name = name, due = Time.time + time, rate = rate });
        }

        static void RunInvokes()
        {
            while (true)
            {
                Invocation next = null;
                foreach (var i in invokes)
                {
                    if (i.due <= Time.time && (next == null || i.due < next.due))
                    {
                        next = i;
                    }
                }
                if (next == null)
                {
                    return;
                }
                if (next.rate > 0 && !next.owner.destroyed)
                {
                    next.due += next.rate;
                }
                else
                {
                    invokes.Remove(next);
                }
                if (!next.owner.destroyed)
                {
                    Send(next.owner, next.name, null);
                }
            }
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            if (Step(routine))
            {
                routines.Add(routine);
            }
        }

        static bool Step(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext())
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return false;
            }
            var wait = routine.body.Current as WaitForSeconds;
            routine.frame = frame + 1;
            routine.time = Time.time + (wait != null ? wait.seconds : 0);
            return true;
        }

        /// <summary>
        /// Coroutines end with their object's activity, and go on after a frame or their wait.
        /// </summary>
        static void RunRoutines()
        {
            foreach (var routine in routines.ToArray())
            {
                if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(routine);
                }
                else if (frame >= routine.frame && Time.time >= routine.time && !Step(routine))
                {
                    routines.Remove(routine);
                }
            }
        }

        /// <summary>
        /// Calls a message or method by name, private ones included, with the value converted to
        /// its parameter; an exception is printed and the frame goes on, as in Unity.
        /// </summary>
        internal static object Send(Component c, string name, object value)
        {
            var type = c.GetType();
            string key = type.FullName + "." + name;
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                for (var t = type; method == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                {
                    method = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly), m => m.Name == name);
                }
                methods[key] = method;
            }
            if (method == null)
            {
                return null;
            }
            var parameters = method.GetParameters();
            object[] args = null;
            if (parameters.Length == 1)
            {
                var target = parameters[0].ParameterType;
                args = new[] { value is string s && target != typeof(string) ? Convert.ChangeType(s, target, System.Globalization.CultureInfo.InvariantCulture) : value };
            }
            try
            {
                return method.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
                return null;
            }
        }
    }
}
