// Stand-in for Unity's engine (UnityEngine.dll): the engine and Android-bridge members that src/ calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Object
    {
        public static void DontDestroyOnLoad(Object target)
        {
            // The stand-in never unloads a scene, so every object already survives.
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject()
        {
            all.Add(this);
        }

        /// <summary>
        /// A new object's name stays null here, where Unity names it "New Game Object".
        /// </summary>
        public string name { get; set; }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            // Only a non-public Awake declared on T itself is called here, while Unity calls Awake
            // whatever its access.
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject : IDisposable
    {
        protected Type type;
        private object target;

        protected AndroidJavaObject()
        {
        }

        public AndroidJavaObject(string className, params object[] args)
        {
            type = FindClass(className);
            target = Activator.CreateInstance(type, Unwrap(args));
        }

        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            // With no target, as for a class, the method is a static one.
            return Wrap<T>(type.GetMethod(methodName).Invoke(target, Unwrap(args)));
        }

        /// <summary>
        /// Disposing frees nothing here, while Unity's releases the Java reference.
        /// </summary>
        public void Dispose()
        {
        }

        protected static Type FindClass(string className)
        {
            // As on a device, a name with no class behind it throws.
            return typeof(AndroidJavaObject).Assembly.GetType(className, true);
        }

        protected static T Wrap<T>(object value)
        {
            if (value != null && typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject { type = value.GetType(), target = value };
            }
            return (T)value;
        }

        private static object[] Unwrap(object[] args)
        {
            return args.Select(arg => arg is AndroidJavaObject javaObject ? javaObject.target : arg).ToArray();
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
            type = FindClass(className);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Call(methodName, args);
        }

        public T GetStatic<T>(string fieldName)
        {
            return Wrap<T>(type.GetField(fieldName).GetValue(null));
        }
    }
}
