using UnityEngine;

namespace SimpleFramework.Manager {
    /// <summary>
    /// An opened bundle and how many loaded assets still use it.
    /// </summary>
    public class LoadedAssetBundle {
        public AssetBundle m_AssetBundle;
        public int m_ReferencedCount;

        public LoadedAssetBundle(AssetBundle assetBundle) {
            m_AssetBundle = assetBundle;
        }
    }
}
