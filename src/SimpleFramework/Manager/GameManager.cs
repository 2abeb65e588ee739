using System;
using UnityEngine;

namespace SimpleFramework.Manager {
    /// <summary>
    /// The boot component on the first scene's boot object: it creates the runtime managers the
    /// scripts read and keeps itself across scene loads.
    /// </summary>
    public class GameManager : MonoBehaviour {
        /// <summary>
        /// Set on devices with little memory; scene streaming then skips level-3 cells.
        /// </summary>
        public static bool LowMemoryDevice = false;

        void Awake() {
            DontDestroyOnLoad(gameObject);
            Debug.Log("GameManager boot, data path " + Application.dataPath);
            AppFacade.Instance.AddManager("ResourceManager", gameObject.AddComponent<ResourceManager>());
            gameObject.AddComponent<UnityEngine.UI.Async.AsyncManager>();
            AppFacade.Instance.AddManager("PanelManager", gameObject.AddComponent<PanelManager>());
            LuaScriptMgr.OnUnknownGlobal = BindWrap;
            new LuaScriptMgr().LuaRoot = Application.dataPath + "/lua";
            if (Camera.main != null) Camera.main.gameObject.AddComponent<LuaGCAsync>();
            StartMain();
        }

        /// <summary>
        /// Runs the entry script, lua/main.lua of the data folder, and calls its Main.
        /// </summary>
        void StartMain() {
            LuaScriptMgr.Instance.DoFile("main");
            LuaScriptMgr.Instance.GetLuaFunction("Main").Call();
        }

        /// <summary>
        /// Binds a Wrap the first time a script names its type. Until LuaBinder joins the build,
        /// the Wraps in it are named here.
        /// </summary>
        static void BindWrap(IntPtr L, string name) {
            if (name == "EffectCamera") EffectCameraWrap.Register(L);
        }
    }
}
