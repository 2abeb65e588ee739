// Engine stand-in: UnityEngine.SceneManagement. Scenes are names; loading one (single mode)
// destroys every object not kept with DontDestroyOnLoad, as an empty scene would.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal string m_Name;
        public string name { get { return m_Name; } }
        /// <summary>
        /// This stub returns the bare name, where Unity gives the scene's asset path.
        /// </summary>
        public string path { get { return m_Name; } }
        public bool isLoaded { get { return m_Name != null && SceneManager.s_Loaded.Contains(m_Name); } }
        public bool IsValid() { return m_Name != null; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        internal static readonly List<string> s_Loaded = new List<string> { "Main" };
        static string s_Active = "Main";

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;

        public static int sceneCount { get { return s_Loaded.Count; } }

        public static Scene GetActiveScene() { return new Scene { m_Name = s_Active }; }

        public static bool SetActiveScene(Scene scene) { if (!scene.isLoaded) return false; s_Active = scene.name; return true; }

        public static Scene GetSceneByName(string name) { return s_Loaded.Contains(name) ? new Scene { m_Name = name } : new Scene(); }

        public static Scene GetSceneAt(int index) { return new Scene { m_Name = s_Loaded[index] }; }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

        /// <summary>
        /// The load runs at once, so sceneLoaded fires before this call returns. Unity completes
        /// the load on the next frame.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject go in GameObject.s_All.ToArray())
                {
                    if (go.transform.parent == null && !go.m_DontDestroyOnLoad) Object.Destroy(go);
                }
                foreach (string s in s_Loaded.ToArray()) { s_Loaded.Remove(s); sceneUnloaded?.Invoke(new Scene { m_Name = s }); }
                s_Active = sceneName;
            }
            if (!s_Loaded.Contains(sceneName)) s_Loaded.Add(sceneName);
            sceneLoaded?.Invoke(new Scene { m_Name = sceneName }, mode);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }

        /// <summary>
        /// The operation is done on return, unlike Unity's asynchronous load.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            LoadScene(sceneName, mode);
            AsyncOperation op = new AsyncOperation();
            op.SetDone();
            return op;
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            if (s_Loaded.Remove(sceneName)) sceneUnloaded?.Invoke(new Scene { m_Name = sceneName });
            AsyncOperation op = new AsyncOperation();
            op.SetDone();
            return op;
        }
    }
}
