/*
 * Unity serializes the two parallel string lists, and after deserialization the lists are rebuilt
 * into AssetBundleDic. OnBeforeSerialize does nothing, so edits made only to the dictionary are
 * not written back.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.UI.Async
{
    public class AsyncABInfo : MonoBehaviour, ISerializationCallbackReceiver
    {
        [SerializeField]
        public List<string> _keys = new List<string>();

        [SerializeField]
        public List<string> _values = new List<string>();

        [NonSerialized]
        public Dictionary<string, string> AssetBundleDic = new Dictionary<string, string>();

        public void OnAfterDeserialize()
        {
            if (AssetBundleDic == null)
                AssetBundleDic = new Dictionary<string, string>();

            AssetBundleDic.Clear();

            // Extra entries in the longer list are ignored; a duplicate key makes Dictionary.Add
            // throw.
            for (int i = 0, imax = Mathf.Min(_keys.Count, _values.Count); i < imax; ++i)
                AssetBundleDic.Add(_keys[i], _values[i]);
        }

        public void OnBeforeSerialize()
        {
            return;
        }
    }
}
