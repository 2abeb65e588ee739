// Engine stand-in: Time, Debug, Application, Screen, Input, LayerMask, Resources and the
// attributes the scripts carry. Paths and platform are settings the host program or a test sets;
// input is fed by the host or a test.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        static float s_Time;
        static float s_DeltaTime;
        static int s_FrameCount;
        static readonly System.Diagnostics.Stopwatch s_Clock = System.Diagnostics.Stopwatch.StartNew();

        internal static void Advance(float dt)
        {
            s_FrameCount++;
            // Unity caps a frame's delta at maximumDeltaTime before scaling it. This stub takes dt
            // as given, so a long test step passes through uncapped.
            s_DeltaTime = dt * timeScale;
            s_Time += s_DeltaTime;
            unscaledDeltaTime = dt;
            unscaledTime += dt;
        }

        internal static void Reset()
        {
            s_Time = 0f;
            s_DeltaTime = 0f;
            s_FrameCount = 0;
            unscaledTime = 0f;
            timeScale = 1f;
        }

        public static float time { get { return s_Time; } }
        public static float deltaTime { get { return s_DeltaTime; } }
        /// <summary>
        /// Unity smooths this value over recent frames. This stub returns the raw deltaTime of the
        /// last Advance.
        /// </summary>
        public static float smoothDeltaTime { get { return s_DeltaTime; } }
        public static int frameCount { get { return s_FrameCount; } }
        /// <summary>
        /// Unity restarts this count at each scene load. This stub returns the same value as time,
        /// and SceneManager.LoadScene never resets it.
        /// </summary>
        public static float timeSinceLevelLoad { get { return s_Time; } }
        public static float unscaledDeltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        /// <summary>
        /// Unity advances fixedTime in fixedDeltaTime steps. This stub returns the same value as
        /// time.
        /// </summary>
        public static float fixedTime { get { return s_Time; } }
        public static float maximumDeltaTime { get; set; } = 0.333f;
        public static int captureFramerate { get; set; }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        public static bool isDebugBuild { get; set; } = true;
        public static bool developerConsoleVisible { get; set; }

        internal static void Write(LogType type, string message, string stackTrace = "")
        {
            TextWriter w = type == LogType.Log ? Console.Out : Console.Error;
            w.WriteLine("[" + type + "] " + message);
            Application.RaiseLog(message, stackTrace, type);
        }

        static string Str(object message) { return message == null ? "Null" : message.ToString(); }

        public static void Log(object message) { Write(LogType.Log, Str(message)); }
        public static void Log(object message, Object context) { Log(message); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, Str(message)); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
        public static void LogError(object message) { Write(LogType.Error, Str(message)); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? ""); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, Str(message)); }
        /// <summary>
        /// The draw calls draw nothing in this stub, where Unity shows the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration = 0f) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration = 0f) { }
        /// <summary>
        /// Unity pauses the editor here. This stub does nothing.
        /// </summary>
        public static void Break() { }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public enum SystemLanguage { Chinese = 6, English = 10, Japanese = 22, Korean = 23, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        internal static bool s_QuitRequested;

        public static string dataPath { get; set; } = "";
        public static string streamingAssetsPath { get; set; } = "";
        public static string persistentDataPath { get; set; } = "";
        public static string temporaryCachePath { get; set; } = Path.GetTempPath();
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.LinuxEditor; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        /// <summary>
        /// isPlaying and isFocused are fixed at true in this stub. Unity reports false for
        /// isPlaying in the editor outside play mode, and false for isFocused when the app loses
        /// focus.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static bool isFocused { get { return true; } }
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static string version { get; set; } = "1.0";
        public static string unityVersion { get { return "5.6.0f1"; } }
        public static string identifier { get; set; } = "com.company.game";
        public static string productName { get; set; } = "game";
        public static string companyName { get; set; } = "company";
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.ChineseSimplified;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool isQuitRequested { get { return s_QuitRequested; } }

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;

        public static void RegisterLogCallback(LogCallback handler) { logMessageReceived += handler; }
        public static void RegisterLogCallbackThreaded(LogCallback handler) { logMessageReceivedThreaded += handler; }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
        }

        /// <summary>
        /// Unity ends the player and ignores the call in the editor. This stub only sets the flag,
        /// the first time, and raises quitting, so the host has to check isQuitRequested to stop.
        /// </summary>
        public static void Quit()
        {
            if (s_QuitRequested) return;
            s_QuitRequested = true;
            quitting?.Invoke();
        }

        /// <summary>
        /// This stub only logs the address, where Unity opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = 3 }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 160f;
        public static int sleepTimeout { get; set; }
        public static bool fullScreen { get; set; }
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
        /// <summary>
        /// The change takes effect at once in this stub, where Unity applies a new resolution at
        /// the end of the frame.
        /// </summary>
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, BackQuote = 96,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow, Home = 278, End, PageUp, PageDown,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, Menu = 319,
        Mouse0 = 323, Mouse1, Mouse2
    }

    /// <summary>
    /// Touches, keys and the mouse are fed by the host or a test through the Set/Press calls; a key
    /// press or release lasts one frame.
    /// </summary>
    public static class Input
    {
        static readonly List<Touch> s_Touches = new List<Touch>();
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_Up = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();

        public static Touch[] touches { get { return s_Touches.ToArray(); } }
        public static int touchCount { get { return s_Touches.Count; } }
        public static Touch GetTouch(int index) { return s_Touches[index]; }
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool touchSupported { get { return true; } }
        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get; set; }
        public static bool anyKey { get { return s_Held.Count > 0; } }
        public static bool anyKeyDown { get { return s_Down.Count > 0; } }

        public static void SetTouches(params Touch[] list) { s_Touches.Clear(); s_Touches.AddRange(list); }

        public static void PressKey(KeyCode key) { s_Held.Add(key); s_Down.Add(key); }

        public static void ReleaseKey(KeyCode key) { s_Held.Remove(key); s_Up.Add(key); }

        public static void SetAxis(string axisName, float value) { s_Axes[axisName] = value; }

        internal static void EndFrame() { s_Down.Clear(); s_Up.Clear(); }

        public static bool GetKey(KeyCode key) { return s_Held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_Up.Contains(key); }
        public static bool GetMouseButton(int button) { return s_Held.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return s_Down.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return s_Up.Contains(KeyCode.Mouse0 + button); }
        /// <summary>
        /// An axis that was never set gives 0 in this stub, where Unity throws an ArgumentException
        /// for an axis not set up in the Input settings. Values also come back exactly as set, with
        /// none of Unity's smoothing or sensitivity.
        /// </summary>
        public static float GetAxis(string axisName) { float v; return s_Axes.TryGetValue(axisName, out v) ? v : 0f; }
        public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }
    }

    public struct LayerMask
    {
        static readonly string[] s_Names = new string[32];

        static LayerMask()
        {
            s_Names[0] = "Default";
            s_Names[1] = "TransparentFX";
            s_Names[2] = "Ignore Raycast";
            s_Names[4] = "Water";
            s_Names[5] = "UI";
        }

        int m_Mask;

        public int value { get { return m_Mask; } set { m_Mask = value; } }

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { return new LayerMask { m_Mask = intVal }; }

        /// <summary>Names layers as the project's settings would; a host or a test sets the rest.</summary>
        public static void SetLayerName(int layer, string name) { s_Names[layer] = name; }

        public static int NameToLayer(string layerName) { return Array.IndexOf(s_Names, layerName); }

        public static string LayerToName(int layer) { return layer >= 0 && layer < 32 ? s_Names[layer] ?? "" : ""; }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames)
            {
                int l = NameToLayer(n);
                if (l >= 0) mask |= 1 << l;
            }
            return mask;
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;
        public TextAsset() : this(new byte[0]) { }
        public TextAsset(string text) : this(System.Text.Encoding.UTF8.GetBytes(text)) { }
        public TextAsset(byte[] bytes) { m_Bytes = bytes; }
        public string text { get { return System.Text.Encoding.UTF8.GetString(m_Bytes); } }
        public byte[] bytes { get { return m_Bytes; } }
        public override string ToString() { return text; }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset { get { return m_Asset; } }
    }

    /// <summary>
    /// Loads from the folder in RootPath: a file named by the path with any extension becomes a
    /// TextAsset; anything not found is null.
    /// </summary>
    public static class Resources
    {
        public static string RootPath { get; set; } = "";

        static string FindFile(string path)
        {
            if (string.IsNullOrEmpty(RootPath)) return null;
            string full = Path.Combine(RootPath, path);
            if (File.Exists(full)) return full;
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            string[] found = Directory.GetFiles(dir, Path.GetFileName(full) + ".*");
            return found.Length > 0 ? found[0] : null;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = FindFile(path);
            if (file == null) return null;
            Object asset = AssetLoader.Create(file, systemTypeInstance);
            if (asset != null) asset.name = Path.GetFileNameWithoutExtension(file);
            return asset;
        }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }

        /// <summary>
        /// The request is complete before it is returned, with the asset already in place. In Unity
        /// the request may still be running and is awaited through isDone or a coroutine.
        /// </summary>
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest r = new ResourceRequest { m_Asset = Load(path, type) };
            r.SetDone();
            return r;
        }

        /// <summary>
        /// This stub does nothing, where Unity frees the asset's memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }

        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.SetDone();
            return op;
        }
    }

    /// <summary>
    /// Turns a file into the asset asked for. Other parts of the stand-in add creators for their
    /// types (textures, bundles); a plain file is a TextAsset.
    /// </summary>
    public static class AssetLoader
    {
        public static readonly List<Func<string, Type, Object>> Creators = new List<Func<string, Type, Object>> { AssetFiles.Create };

        public static Object Create(string file, Type type)
        {
            foreach (Func<string, Type, Object> c in Creators)
            {
                Object o = c(file, type);
                if (o != null) return o;
            }
            if (type.IsAssignableFrom(typeof(TextAsset))) return new TextAsset(File.ReadAllBytes(file));
            return null;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DisallowMultipleComponent : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
        public AddComponentMenu(string menuName, int order) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) : this(requiredComponent) { m_Type1 = requiredComponent2; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3) : this(requiredComponent, requiredComponent2) { m_Type2 = requiredComponent3; }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class PropertyAttribute : Attribute { }

    /// <summary>
    /// These constructors drop their arguments, so unlike Unity's attributes, no header, tooltip or
    /// min/max value can be read back through reflection.
    /// </summary>
    public sealed class HeaderAttribute : PropertyAttribute { public HeaderAttribute(string header) { } }
    public sealed class TooltipAttribute : PropertyAttribute { public TooltipAttribute(string tooltip) { } }
    public sealed class SpaceAttribute : PropertyAttribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
    public sealed class RangeAttribute : PropertyAttribute { public RangeAttribute(float min, float max) { } }
    public sealed class TextAreaAttribute : PropertyAttribute { public TextAreaAttribute() { } public TextAreaAttribute(int minLines, int maxLines) { } }
    public sealed class MultilineAttribute : PropertyAttribute { public MultilineAttribute() { } public MultilineAttribute(int lines) { } }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RuntimeInitializeOnLoadMethodAttribute : Attribute { }
}
