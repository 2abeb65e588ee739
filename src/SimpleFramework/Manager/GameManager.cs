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
        }
    }
}
