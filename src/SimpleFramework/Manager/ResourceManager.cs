using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace SimpleFramework.Manager {
    public delegate void LoadAssetObjectCallback(GameObject obj);

    /// <summary>
    /// Loads bundles from the data path (a bundle "uires/image" is Util.DataPath/uires/image) and
    /// hands out copies of their assets. Each copy carries an ABAsset holding one count on its
    /// cached asset; when the last copy is destroyed the asset is dropped, and a bundle no asset
    /// uses any more is unloaded. Persistent bundles stay loaded.
    /// </summary>
    public class ResourceManager : MonoBehaviour {
        class AssetCache {
            public string bundleName;
            public Object asset;
            public int refCount;
        }

        /// <summary>Waits for an asset read from a bundle.</summary>
        class AssetLoadOperation : AssetBundleAssetOperation {
            readonly AssetBundleRequest request;

            public AssetLoadOperation(AssetBundle bundle, string assetName) {
                request = bundle.LoadAssetAsync<GameObject>(assetName);
            }

            public override bool IsDone() {
                return request.isDone;
            }

            public override T GetAsset<T>() {
                return request.asset as T;
            }
        }

        static ResourceManager instance;
        static Dictionary<string, LoadedAssetBundle> loadedBundles = new Dictionary<string, LoadedAssetBundle>();
        static Dictionary<string, string> loadErrors = new Dictionary<string, string>();
        static HashSet<string> loadingBundles = new HashSet<string>();
        static HashSet<string> persistBundles = new HashSet<string>();
        static Dictionary<string, AssetCache> assetCache = new Dictionary<string, AssetCache>();

        /// <summary>A new manager starts with nothing loaded.</summary>
        void Awake() {
            instance = this;
            loadedBundles.Clear();
            loadErrors.Clear();
            loadingBundles.Clear();
            persistBundles.Clear();
            assetCache.Clear();
        }

        /// <summary>Starts loading a bundle that is never unloaded; GetLoadedAssetBundle gives it once in.</summary>
        public static void PreLoadPersistAssetBundle(string assetBundleName) {
            persistBundles.Add(assetBundleName);
            instance.StartCoroutine(LoadBundle(assetBundleName));
        }

        /// <summary>The bundle once loaded, else null with the load's error (empty while loading).</summary>
        public static LoadedAssetBundle GetLoadedAssetBundle(string assetBundleName, out string error) {
            LoadedAssetBundle loaded;
            loadedBundles.TryGetValue(assetBundleName, out loaded);
            if (!loadErrors.TryGetValue(assetBundleName, out error)) error = string.Empty;
            return loaded;
        }

        static IEnumerator LoadBundle(string assetBundleName) {
            while (loadingBundles.Contains(assetBundleName)) yield return null;
            if (loadedBundles.ContainsKey(assetBundleName)) yield break;
            loadingBundles.Add(assetBundleName);
            AssetBundleCreateRequest request = AssetBundle.LoadFromFileAsync(Path.Combine(Util.DataPath, assetBundleName));
            yield return request;
            loadingBundles.Remove(assetBundleName);
            if (request.assetBundle == null) {
                loadErrors[assetBundleName] = "Failed to load asset bundle " + assetBundleName;
                yield break;
            }
            loadErrors.Remove(assetBundleName);
            loadedBundles[assetBundleName] = new LoadedAssetBundle(request.assetBundle);
        }

        /// <summary>
        /// Loads the prefab assetName of the bundle and calls back with a new copy of it; a
        /// bundle or asset that can't be loaded is logged and not called back.
        /// </summary>
        public void LoadAssetObjectEx(string assetBundleName, string assetName, LoadAssetObjectCallback callback) {
            StartCoroutine(LoadAssetObject(assetBundleName, assetName, callback));
        }

        IEnumerator LoadAssetObject(string assetBundleName, string assetName, LoadAssetObjectCallback callback) {
            string key = assetBundleName + "/" + assetName;
            if (!assetCache.ContainsKey(key)) {
                yield return LoadBundle(assetBundleName);
                string error;
                LoadedAssetBundle loaded = GetLoadedAssetBundle(assetBundleName, out error);
                if (loaded == null) {
                    Util.LogError(error);
                    yield break;
                }
                AssetLoadOperation operation = new AssetLoadOperation(loaded.m_AssetBundle, assetName);
                yield return operation;
                GameObject asset = operation.GetAsset<GameObject>();
                if (asset == null) {
                    Util.LogError("No asset " + assetName + " in bundle " + assetBundleName);
                    yield break;
                }
                if (!assetCache.ContainsKey(key)) {
                    assetCache.Add(key, new AssetCache { bundleName = assetBundleName, asset = asset });
                    loaded.m_ReferencedCount++;
                }
            }
            AssetCache cache = assetCache[key];
            GameObject go = (GameObject)Instantiate(cache.asset);
            go.name = cache.asset.name;
            go.AddComponent<ABAsset>()._assetKey = key;
            cache.refCount++;
            callback(go);
        }

        /// <summary>One holder of the cached asset is gone; the last drops it and may free its bundle.</summary>
        public static void DecreaseAsestCacheRefCount(string assetKey) {
            AssetCache cache;
            if (!assetCache.TryGetValue(assetKey, out cache) || --cache.refCount > 0) return;
            assetCache.Remove(assetKey);
            LoadedAssetBundle loaded;
            if (!loadedBundles.TryGetValue(cache.bundleName, out loaded) || --loaded.m_ReferencedCount > 0 || persistBundles.Contains(cache.bundleName)) return;
            loadedBundles.Remove(cache.bundleName);
            loaded.m_AssetBundle.Unload(true);
        }
    }
}
