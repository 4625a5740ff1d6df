// Stand-in for the Unity engine, not Unity itself: objects, components and the message calls that the
// game's scripts rely on. EngineHost runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// False for null and for destroyed objects, so `if (GameObject.Find("X"))` works.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            return (object)o != null && !o.destroyed;
        }

        public static GameObject Instantiate(GameObject original)
        {
            return EngineHost.Clone(original);
        }

        public static void Destroy(Object obj, float t = 0)
        {
            EngineHost.Destroy(obj, t);
        }

        /// <summary>
        /// Active objects of the scene, or their components, in an array of the type asked for.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (var go in EngineHost.Live())
            {
                if (type == typeof(GameObject))
                {
                    found.Add(go);
                }
                else
                {
                    found.AddRange(go.components.FindAll(type.IsInstanceOfType));
                }
            }
            var array = (Object[])Array.CreateInstance(type, found.Count);
            found.CopyTo(array);
            return array;
        }

        internal Object Copy()
        {
            return (Object)MemberwiseClone();
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene = true;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            EngineHost.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && inScene && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            EngineHost.Refresh(this);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            var found = new List<T>();
            foreach (var c in components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// A Transform added here (a RectTransform) takes the place of the object's transform.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.gameObject = this;
            if (c is Transform t)
            {
                if (transform != null)
                {
                    components.Remove(transform);
                }
                transform = t;
                components.Insert(0, t);
                return c;
            }
            components.Add(c);
            EngineHost.Refresh(c);
            return c;
        }

        /// <summary>
        /// Calls the method on every component that has it, as a UI button's OnClick does.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var c in components.ToArray())
            {
                EngineHost.Send(c, methodName, value);
            }
        }

        /// <summary>
        /// The whole name is compared exactly, so a name containing '/' is not read as a hierarchy
        /// path, as Unity's Find does.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (var go in EngineHost.Live())
            {
                if (go.name == name)
                {
                    return go;
                }
            }
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            var all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }

        /// <summary>
        /// An unknown tag yields an empty array here, and FindGameObjectWithTag yields null; Unity
        /// throws an exception for a tag that is not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return EngineHost.Live().FindAll(go => go.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        internal bool awoken, live, started;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                isEnabled = value;
                EngineHost.Refresh(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            EngineHost.Schedule(this, methodName, time, 0);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineHost.Schedule(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName)
        {
            EngineHost.invokes.RemoveAll(i => i.owner == this && i.name == methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return EngineHost.invokes.Exists(i => i.owner == this && i.name == methodName);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            EngineHost.StartRoutine(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)EngineHost.Send(this, methodName, null));
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Position is a plain field with no link to the parent, so moving a parent leaves its
        /// children where they are; in Unity a child's world position follows its parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
            }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
        }

        /// <summary>
        /// Moves along the object's own axes.
        /// </summary>
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }
    }

    public class RectTransform : Transform
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
