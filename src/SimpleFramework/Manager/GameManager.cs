using System;
using System.Collections;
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
            gameObject.AddComponent<DecompressManager>();
            AppFacade.Instance.AddManager("ResourceManager", gameObject.AddComponent<ResourceManager>());
            gameObject.AddComponent<UnityEngine.UI.Async.AsyncManager>();
            AppFacade.Instance.AddManager("PanelManager", gameObject.AddComponent<PanelManager>());
            LuaScriptMgr.OnUnknownGlobal = LuaBinder.Bind;
            new LuaScriptMgr().LuaRoot = Application.dataPath + "/lua";
            if (Camera.main != null) Camera.main.gameObject.AddComponent<LuaGCAsync>();
            if (Debug.isDebugBuild) CreateDebugConsole();
            CreateMessageBox();
            StartCoroutine(StartMain());
        }

        /// <summary>
        /// The debug console and the parts its panels write to, closed until its gesture opens it,
        /// with its state, debug-data and exception panels closed and a button for each of its
        /// actions; a typed line runs when editing ends, and exceptions logged from now on show in it.
        /// </summary>
        static void CreateDebugConsole() {
            GameObject go = new GameObject("DebugManager", typeof(RectTransform));
            DontDestroyOnLoad(go);
            DebugManager dm = go.AddComponent<DebugManager>();
            dm.backImage = go.AddComponent<UnityEngine.UI.Image>();
            dm.backImage.enabled = false;
            dm.debugPanel = Part(go, "DebugPanel").transform;
            dm.debugPanel.gameObject.SetActive(false);
            dm.scriptInput = Part(dm.debugPanel.gameObject, "ScriptInput").AddComponent<UnityEngine.UI.InputField>();
            dm.scriptInput.onEndEdit.AddListener(s => dm.DoLuaScrpt());
            dm.scriptOutput = Part(Part(dm.debugPanel.gameObject, "ScriptView"), "Output").AddComponent<UnityEngine.UI.Text>();
            dm.StatePanel = Part(dm.debugPanel.gameObject, "StatePanel");
            dm.StateOutput = dm.StatePanel.AddComponent<UnityEngine.UI.Text>();
            dm.DebugPanel = Part(dm.debugPanel.gameObject, "DebugDataPanel");
            dm.DebugOutput = dm.DebugPanel.AddComponent<UnityEngine.UI.Text>();
            dm.ExceptionPanel = Part(go, "ExceptionPanel");
            dm.ExceptionContent = (RectTransform)Part(dm.ExceptionPanel, "Content").transform;
            dm.ExceptionOutput = dm.ExceptionContent.gameObject.AddComponent<UnityEngine.UI.Text>();
            dm.logOut = Part(dm.debugPanel.gameObject, "Log").AddComponent<UnityEngine.UI.Text>();
            dm.StatePanel.SetActive(false);
            dm.DebugPanel.SetActive(false);
            dm.ExceptionPanel.SetActive(false);
            AddButton(dm.debugPanel.gameObject, "ClearOutPutBtn", "Clear", dm.ClearOutPut);
            AddButton(dm.debugPanel.gameObject, "StateBtn", "State", dm.ChangeState);
            AddButton(dm.debugPanel.gameObject, "DebugDataBtn", "Debug", dm.ChangeDebugState);
            AddButton(dm.debugPanel.gameObject, "MasterToolsBtn", "GM", dm.OpenMasterTools);
            AddButton(dm.debugPanel.gameObject, "ClearLogBtn", "Clear Log", dm.ClearLog);
            AddButton(dm.ExceptionPanel, "ClearExceptionBtn", "Close", dm.ClearExceptionData);
            Application.LogCallback onLog = null;
            onLog = (m, st, t) => { if (dm != null) dm.RegisterLogCallBack(m, st, t); else Application.logMessageReceived -= onLog; };
            Application.logMessageReceived += onLog;
        }

        /// <summary>
        /// The message box the first scene holds, closed until shown: title, message and the OK,
        /// Cancel and Confirm buttons, each wired to its handler; only OK shows before a type
        /// picks the buttons.
        /// </summary>
        static void CreateMessageBox() {
            GameObject go = new GameObject("TLMessageBox", typeof(RectTransform));
            DontDestroyOnLoad(go);
            TLMessageBox box = go.AddComponent<TLMessageBox>();
            box._transform = (RectTransform)go.transform;
            Part(Part(go, "TitleBack"), "Title").AddComponent<UnityEngine.UI.Text>();
            Part(Part(go, "MsgBack"), "Msg").AddComponent<UnityEngine.UI.Text>();
            AddButton(go, "OkBtn", "OK", box.OnOkBtnClick);
            AddButton(go, "CancelBtn", "Cancel", box.OnCancelBtnClick).SetActive(false);
            AddButton(go, "ConfirmBtn", "OK", box.OnConfirmBtnClick).SetActive(false);
            go.SetActive(false);
        }

        /// <summary>A plain UI object named n under p.</summary>
        static GameObject Part(GameObject p, string n) {
            GameObject c = new GameObject(n, typeof(RectTransform));
            c.transform.SetParent(p.transform, false);
            return c;
        }

        /// <summary>A button named n under p, labelled by its Text child, that calls onClick when pressed.</summary>
        static GameObject AddButton(GameObject p, string n, string label, UnityEngine.Events.UnityAction onClick) {
            GameObject b = Part(p, n);
            b.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(onClick);
            Part(b, "Text").AddComponent<UnityEngine.UI.Text>().text = label;
            return b;
        }

        /// <summary>
        /// Runs the entry script, lua/main.lua of the data folder, and calls its Main.
        /// </summary>
        IEnumerator StartMain() {
            while (!DecompressManager.IsDone()) yield return null; // first-launch decompression comes first
            LuaScriptMgr.Instance.DoFile("main");
            LuaScriptMgr.Instance.GetLuaFunction("Main").Call();
        }
    }
}
