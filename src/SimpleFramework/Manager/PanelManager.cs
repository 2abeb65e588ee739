using LuaInterface;
using UnityEngine;

namespace SimpleFramework.Manager {
    /// <summary>
    /// Holds the UI root and loads, through the resource manager, the models and effects that UI
    /// views show.
    /// </summary>
    public class PanelManager : MonoBehaviour {
        /// <summary>The root the views' render cameras are put under.</summary>
        public Transform UI_Root;

        /// <summary>The sound controls bound from Lua play when pressed.</summary>
        public static int defaultClickSoundID = 0;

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
