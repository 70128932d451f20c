// A plain stand-in for the Unity engine, and for the Play Games social platform behind Social, which
// can't run here. It holds only the members that the scripts, the example and the tests call; the
// host (the example or a test) plays the engine's part by sending Start and Update itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI
{
}

namespace UnityEngine.EventSystems
{
}

namespace UnityEngine
{
    public class Object
    {
        static readonly List<Object> live = new List<Object>();
        bool destroyed;

        public string name { get; set; }

        public Object()
        {
            live.Add(this);
        }

        // Unity's bool test: false for null and for a destroyed object.
        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        public static void Destroy(Object obj)
        {
            // Destruction is immediate here, components included; Unity defers it to the end of
            // the current frame.
            obj.destroyed = true;
            live.Remove(obj);
            if (obj is GameObject gameObject)
            {
                foreach (Component component in gameObject.components)
                {
                    Destroy(component);
                }
            }
        }

        // The stand-in has one scene, so every object already survives.
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return live.OfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return live.OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// Only the flag changes: children stay active and no OnEnable or OnDisable runs, unlike
        /// Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour)
            {
                Call(component, "Awake");
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// A method name no script defines is skipped silently; Unity's default logs an error when
        /// no receiver is found.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
            {
                if (script)
                {
                    Call(script, methodName);
                }
            }
        }

        static void Call(Component script, string methodName)
        {
            MethodInfo method = script.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(script, null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform parent)
        {
            parent.children.Add(this);
        }

        /// <summary>
        /// Only a direct child with that exact name matches; Unity also accepts a slash-separated
        /// path.
        /// </summary>
        public Transform Find(string childName)
        {
            return children.FirstOrDefault(child => child.gameObject.name == childName);
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return prefs.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }

        public static void DeleteAll()
        {
            prefs.Clear();
        }
    }

    public static class Time
    {
        // Set by the host before each frame.
        public static float deltaTime { get; set; }
    }

    public static class Social
    {
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Console.WriteLine("Achievement " + achievementID + " progress " + progress);
            // Success is reported at once with no platform behind it, where Unity's social API
            // answers asynchronously.
            callback(true);
        }
    }
}
