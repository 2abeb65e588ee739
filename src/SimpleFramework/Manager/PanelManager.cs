using LuaInterface;
using UnityEngine;

namespace SimpleFramework.Manager {
    /// <summary>
    /// Holds the UI root and loads, through the resource manager, the Lua panels and the models
    /// and effects that UI views show.
    /// </summary>
    public class PanelManager : MonoBehaviour {
        /// <summary>The root the views' render cameras are put under.</summary>
        public Transform UI_Root;

        /// <summary>The sound controls bound from Lua play when pressed.</summary>
        public static int defaultClickSoundID = 0;

        /// <summary>Takes the UI root canvas the first scene holds.</summary>
        void Awake() {
            GameObject root = GameObject.Find("UI_Root");
            if (root != null) UI_Root = root.transform;
        }

        /// <summary>
        /// Loads the panel prefab, whose copy is named by the asset ("LoginPanelStructure"), puts it
        /// under UI_Root and adds the LuaBehaviour that binds it to the Lua table of its name
        /// ("LoginPanel"); then calls func with it.
        /// </summary>
        public void CreatePanel(string abName, string assetName, LuaFunction func) {
            LuaHelper.GetResManager().LoadAssetObjectEx(abName, assetName, delegate (GameObject go) {
                go.transform.SetParent(UI_Root, false);
                go.AddComponent<LuaBehaviour>();
                if (func != null) func.Call(go);
            });
        }

        /// <summary>
        /// Gives the loaded model to the view and then calls back with it; a view destroyed while
        /// loading gets nothing and the model is freed.
        /// </summary>
        public void SetUIModelByPath(UIModelScript view, string ab, string asset, Vector3 offset, Vector3 angles, float cameraSize, float modelScale, LuaFunction callback) {
            LuaHelper.GetResManager().LoadAssetObjectEx(ab, asset, delegate (GameObject model) {
                if (view == null) {
                    Destroy(model);
                    return;
                }
                view.SetRenderModel(model.transform, offset, angles, cameraSize, modelScale);
                if (callback != null) callback.Call(model);
            });
        }

        /// <summary>Gives the loaded effect to its view; one destroyed while loading gets nothing.</summary>
        public void BeginLoadUIEffect(UIEffect effect, string ab, string asset) {
            LuaHelper.GetResManager().LoadAssetObjectEx(ab, asset, delegate (GameObject model) {
                if (effect == null) {
                    Destroy(model);
                    return;
                }
                effect.OnModelLoaded(model.transform);
            });
        }
    }
}
