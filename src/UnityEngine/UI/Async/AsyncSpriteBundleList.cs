/*
 * Keeps a serialized list of sprite entries, each a sprite key with an asset path and asset name,
 * and rebuilds a lookup by sprite key after each deserialization. The list is the stored form,
 * while the dictionary exists only at run time. Duplicate keys are logged and the first entry is
 * kept.
 */
namespace UnityEngine.UI.Async
{
    using System.Collections.Generic;
    /// <summary>
    /// Only for UIBundle building
    /// </summary>
    [System.Serializable]
    public class AsyncSpriteBundleList : MonoBehaviour, ISerializationCallbackReceiver
    {
        [SerializeField]
        public List<AsyncSpriteBundleItem> m_List = new List<AsyncSpriteBundleItem>();

        /// <summary>
        /// Not serialized; it holds entries only after OnAfterDeserialize has filled it.
        /// </summary>
        [System.NonSerialized]
        public Dictionary<string, AsyncSpriteBundleItem> AssetBundleDic = new Dictionary<string, AsyncSpriteBundleItem>();

        /// <summary>
        /// Recreates the dictionary if it is missing and clears it before refilling, so repeated
        /// deserialization leaves no stale entries. Null list items are skipped.
        /// </summary>
        public void OnAfterDeserialize()
        {
            if (AssetBundleDic == null)
            {
                AssetBundleDic = new Dictionary<string, AsyncSpriteBundleItem>();
            }
            AssetBundleDic.Clear();

            for (int i = 0; i < m_List.Count; i++)
            {
                if (m_List[i] == null)
                    continue;
                if (!AssetBundleDic.ContainsKey(m_List[i].m_SpriteKey))
                {
                    AssetBundleDic.Add(m_List[i].m_SpriteKey, m_List[i]);
                }
                else
                {
                    Debug.LogError("AsyncSpriteBundleList >> Same Key In Dictionary. Key = " + m_List[i].m_SpriteKey);
                }
            }
        }

        /// <summary>
        /// Nothing to write back, since the list is already the serialized form.
        /// </summary>
        public void OnBeforeSerialize() { }

        [System.Serializable]
        public class AsyncSpriteBundleItem
        {
            public string m_AssetPath = string.Empty;
            public string m_AssetName = string.Empty;
            public string m_SpriteKey = string.Empty;

            /// <summary>
            /// The sprite key set here is what OnAfterDeserialize indexes by.
            /// </summary>
            public void Set(string spriteKey, string assetPath, string assetName)
            {
                m_SpriteKey = spriteKey;
                m_AssetPath = assetPath;
                m_AssetName = assetName;
            }
        }
    }
}
