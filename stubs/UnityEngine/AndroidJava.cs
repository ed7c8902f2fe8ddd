// Stand-in for the Unity engine: AndroidJavaClass / AndroidJavaObject. Java classes are C# classes
// registered by their Java name; calls are passed on by method name. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Java class name → the C# class that plays its part.</summary>
        internal static readonly Dictionary<string, Type> classes = new Dictionary<string, Type>
        {
            ["com.unity3d.player.UnityPlayer"] = typeof(Android.UnityPlayer),
            ["com.faddensoft.androidaudiobypass.AudioBypass"] = typeof(Android.AudioBypass),
        };
        internal readonly object target;
        internal readonly Type type;

        internal AndroidJavaObject(object target, Type type) { this.target = target; this.type = type; }
        public AndroidJavaObject(string className, params object[] args)
            : this(Activator.CreateInstance(Lookup(className), args), Lookup(className)) { }

        /// <summary>
        /// An unknown name throws a plain Exception here, where Unity throws an
        /// AndroidJavaException.
        /// </summary>
        internal static Type Lookup(string className)
            => classes.TryGetValue(className, out var t) ? t : throw new Exception("java.lang.ClassNotFoundException: " + className);

        static object Wrap(object o) => o == null || o is AndroidJavaObject || o.GetType().IsPrimitive || o is string ? o : new AndroidJavaObject(o, o.GetType());
        static object Unwrap(object o) => o is AndroidJavaObject j ? j.target : o;

        object Invoke(string method, bool isStatic, object[] args)
        {
            var flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            var m = type.GetMethods(flags).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length)
                    ?? throw new Exception("java.lang.NoSuchMethodError: " + method);
            var ps = m.GetParameters();
            var conv = args.Select((a, i) => Convert.ChangeType(Unwrap(a), ps[i].ParameterType)).ToArray();
            return m.Invoke(isStatic ? null : target, conv);
        }

        public T Call<T>(string method, params object[] args) => (T)Wrap(Invoke(method, false, args));
        public T CallStatic<T>(string method, params object[] args) => (T)Wrap(Invoke(method, true, args));
        public T GetStatic<T>(string field)
        {
            var f = type.GetField(field, BindingFlags.Public | BindingFlags.Static) ?? throw new Exception("java.lang.NoSuchFieldError: " + field);
            return (T)Wrap(f.GetValue(null));
        }
        /// <summary>
        /// Does nothing in this stub, whereas Unity's Dispose releases the wrapped Java reference.
        /// </summary>
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base((object)null, Lookup(className)) { }
    }
}

namespace UnityEngine.Android
{
    /// <summary>Stand-in for Unity's Android player class: holds the current activity.</summary>
    public class UnityPlayer
    {
        public static object currentActivity = new object();
    }
}
