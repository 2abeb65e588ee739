using System.IO;
using UnityEngine;
using LuaInterface;

namespace SimpleFramework {
    /// <summary>
    /// Helpers the scripts share: paths, logging, layers and the platform's activity.
    /// </summary>
    public class Util {
        /// <summary>Where unpacked and downloaded game data lives.</summary>
        public static string DataPath {
            get { return Application.persistentDataPath; }
        }

        /// <summary>The read-only content shipped with the app.</summary>
        public static string AppContentPath() {
            return Application.streamingAssetsPath;
        }

        public static void LogError(string str) {
            Debug.LogError(str);
        }

        /// <summary>Logs an error that should never happen, with where it happened.</summary>
        public static void ReportFatalError(string tag, string msg) {
            Debug.LogError("[Fatal] " + tag + ": " + msg);
        }

        /// <summary>The smallest power of two not below n (1 for n below 2).</summary>
        public static int IntToPowerOfTwo(int n) {
            int p = 1;
            while (p < n) p <<= 1;
            return p;
        }

        public static void SetAllLayer(GameObject go, int layer) {
            go.layer = layer;
            foreach (Transform t in go.transform) SetAllLayer(t.gameObject, layer);
        }

        public static AndroidJavaObject GetAndroidActivity() {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
                return jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }

        static string PersistFile(string key) {
            return Path.Combine(DataPath, "persist_" + key + ".txt");
        }

        /// <summary>A value kept across launches, or null when none was set.</summary>
        public static string GetAppPersistData(string key) {
            string file = PersistFile(key);
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }

        public static void SetAppPersistData(string key, string value) {
            Directory.CreateDirectory(DataPath);
            File.WriteAllText(PersistFile(key), value);
        }

        /// <summary>
        /// Calls the Lua function module.func with args and returns its results; null when the Lua
        /// state or the function isn't there.
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args) {
            LuaScriptMgr mgr = LuaScriptMgr.Instance;
            if (mgr == null) return null;
            LuaFunction f = mgr.GetLuaFunction(module + "." + func);
            if (f == null) return null;
            object[] results = f.Call(args);
            f.Dispose();
            return results;
        }
    }
}
