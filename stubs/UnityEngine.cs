// Plain stand-in of the Unity engine and its Android bridge, which these machines lack: only the members
// that src/ calls and the few that a host needs to drive the scripts. What a player would see or the
// device would do is written as one line on standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Unlike Unity, which copies the original with all its components, this stub makes a new
        /// object holding only a Transform; it keeps Unity's naming, the original name plus
        /// (Clone).
        /// </summary>
        public static GameObject Instantiate(GameObject original) => new GameObject(original.name + "(Clone)");

        /// <summary>
        /// Unity destroys the given object or component; this stub only takes a GameObject out of
        /// the list that Find searches and does nothing with a Component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                GameObject.scene.Remove(gameObject);
            }
        }

        // Nothing is unloaded by this stand-in, so there is nothing to keep.
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// Unity's Find returns only active objects; this stub also finds objects hidden with
        /// SetActive(false).
        /// </summary>
        public static GameObject Find(string name) => scene.Find(gameObject => gameObject.name == name);

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            Send(component, "Awake", null);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            activeSelf = value;
            Console.WriteLine(name + (value ? " shown" : " hidden"));
        }

        // As the activity's UnitySendMessage does, a text value is turned into the method's parameter type.
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var component in components)
            {
                received |= Send(component, methodName, value);
            }
            if (!received)
            {
                Console.WriteLine("SendMessage " + methodName + " has no receiver!");
            }
        }

        static bool Send(Component component, string methodName, object value)
        {
            var method = component.GetType().GetMethod(methodName,
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            if (method == null)
            {
                return false;
            }
            var parameters = method.GetParameters();
            method.Invoke(component, parameters.Length == 0 ? null
                : new[] { Convert.ChangeType(value, parameters[0].ParameterType, CultureInfo.InvariantCulture) });
            return true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        Vector3 current;

        public Vector3 position
        {
            get => current;
            set
            {
                current = value;
                Console.WriteLine(gameObject.name + " at " + value);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary for the life of the process, while Unity's
        /// PlayerPrefs keep them on the device between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
            Console.WriteLine("PlayerPrefs " + key + " = " + value);
        }

        public static void DeleteAll() => ints.Clear();
    }

    public static class Time
    {
        static float scale = 1;

        public static float timeScale
        {
            get => scale;
            set
            {
                scale = value;
                Console.WriteLine("Time.timeScale = " + value.ToString(CultureInfo.InvariantCulture));
            }
        }
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("open URL " + url);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    // A Java object is its text: the calls that made it, so what the activity is asked to do reads in full.
    public class AndroidJavaObject : IDisposable
    {
        internal string text;

        public AndroidJavaObject(string className, params object[] args)
        {
            text = "new " + className + Arguments(args);
        }

        public void Call(string methodName, params object[] args) => Console.WriteLine(text + "." + methodName + Arguments(args));

        // Builder calls return the same object.
        public T Call<T>(string methodName, params object[] args)
        {
            text += "." + methodName + Arguments(args);
            return (T)(object)this;
        }

        public T GetStatic<T>(string fieldName) => Result<T>(text + "." + fieldName);

        public T CallStatic<T>(string methodName, params object[] args) => Result<T>(text + "." + methodName + Arguments(args));

        public void Dispose() { }

        public override string ToString() => text;

        static T Result<T>(string value) => (T)(typeof(T) == typeof(string) ? value : (object)new AndroidJavaObject("") { text = value });

        static string Arguments(object[] args) => "(" + string.Join(", ", args.Select(arg => arg is string s ? "\"" + s + "\"" : arg.ToString())) + ")";
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
            text = className;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction calls;

        public void AddListener(UnityAction call) => calls += call;

        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Console.WriteLine("load scene " + sceneName);
    }
}
