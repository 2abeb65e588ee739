// Engine stand-in: the Android Java bridge. There is no device here: a call reaches no Java code;
// it is recorded, and gives the default of its return type (a Java object for object returns, so
// chained calls go on).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Every call made, "class.method", for a host or a test to read.</summary>
        public static readonly List<string> Calls = new List<string>();

        protected readonly string m_ClassName;

        public AndroidJavaObject(string className, params object[] args) { m_ClassName = className; }

        static T Default<T>(string className)
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className);
            if (typeof(T) == typeof(string)) return (T)(object)"";
            return default(T);
        }

        public void Call(string methodName, params object[] args) { Calls.Add(m_ClassName + "." + methodName); }

        public T Call<T>(string methodName, params object[] args) { Calls.Add(m_ClassName + "." + methodName); return Default<T>(m_ClassName + "." + methodName); }

        public void CallStatic(string methodName, params object[] args) { Calls.Add(m_ClassName + "." + methodName); }

        public T CallStatic<T>(string methodName, params object[] args) { Calls.Add(m_ClassName + "." + methodName); return Default<T>(m_ClassName + "." + methodName); }

        public T Get<T>(string fieldName) { return Default<T>(m_ClassName + "." + fieldName); }

        public T GetStatic<T>(string fieldName) { return Default<T>(m_ClassName + "." + fieldName); }

        public void Set<T>(string fieldName, T val) { }

        public void SetStatic<T>(string fieldName, T val) { }

        public IntPtr GetRawObject() { return IntPtr.Zero; }

        public IntPtr GetRawClass() { return IntPtr.Zero; }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
