/*
 * Loads UI sprites on demand by sprite id and unloads them once nothing uses them. Each
 * AsyncSprite shares one reference count with the other sprites of its bundle. When that count
 * reaches 1, OnAsyncRefCountChanged requests the bundle, or starts a URL download for custom
 * sprites. When it falls to 0, the bundle key is queued, and CollectAssetBundle clears it about
 * 300 frames later unless the bundle is referenced again first. Loaded resources are kept in
 * _LoadedDependentDic; their sprites are handed to the matching AsyncSprite by name, and each
 * registered IAsyncSpriteModifier is told once. State is static; the component instance runs the
 * one-second collection timer and the download coroutines.
 */
namespace UnityEngine.UI.Async
{
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using UnityEngine.Networking;
    using SimpleFramework;
    using SimpleFramework.Manager;

    public class AsyncManager : MonoBehaviour
    {
        /// <summary>
        /// Sprite Async Load State
        /// </summary>
        public enum LoadState
        {
            UnLoad,
            Loading,
            Loaded
        }

        /// <summary>
        /// Set in Awake. StartLoadCustomSprite does nothing while this is null, because downloads
        /// run as coroutines on this instance.
        /// </summary>
        private static AsyncManager Instance = null;

        private static Transform _UIAsyncManagerRoot;
        /// <summary>
        /// Created lazily on first use as a new GameObject with DontDestorySelf added. Loaded
        /// bundle objects and download holders are parented under it.
        /// </summary>
        public static Transform UIAsyncManagerRoot
        {
            get
            {
                if (_UIAsyncManagerRoot == null)
                {
                    GameObject root = new GameObject("_UIAsyncManagerRoot");
                    _UIAsyncManagerRoot = root.AddComponent<DontDestorySelf>().transform;
                }
                return _UIAsyncManagerRoot;
            }
        }

        private static ResourceManager resourceManager;
        /// <summary>
        /// Fetched lazily from LuaHelper.GetResManager and fetched again on each access while it is
        /// still null. A null result makes OnAsyncRefCountChanged skip the bundle load.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = LuaHelper.GetResManager();
                }
                return resourceManager;
            }
        }

        /// <summary>
        /// Bundle keys whose count reached zero, in the order they were queued, each stamped with
        /// the frame after which it may be cleared.
        /// </summary>
        public static List<AssetBundleKey> _WaitClearList = new List<AssetBundleKey>();
        /// <summary>
        /// One AsyncSprite per sprite id, so every caller asking for the same id shares one
        /// instance and its modifier list.
        /// </summary>
        public static Dictionary<string, AsyncSprite> _AsyncSpriteDic = new Dictionary<string, AsyncSprite>();
        /// <summary>
        /// One counter per bundle name, shared by all sprites of that bundle, so the bundle stays
        /// loaded while any of them is referenced.
        /// </summary>
        public static Dictionary<string, AsyncRefCount> _AsyncRefCountDic = new Dictionary<string, AsyncRefCount>();
        /// <summary>
        /// A key with a null value means a load was requested and has not arrived yet; a non-null
        /// value is the loaded DependentResource. OnAsyncRefCountChanged treats presence of the
        /// key, not its value, as the loaded state.
        /// </summary>
        public static Dictionary<string, DependentResource> _LoadedDependentDic = new Dictionary<string, DependentResource>();
        public static Dictionary<string, DependentResource> _UnLoadDependentDic  = new Dictionary<string, DependentResource>();
        /// <summary>
        /// Modifiers to notify when a sprite's bundle loads or unloads. The key is the sprite
        /// instance, because AsyncObject compares by reference.
        /// </summary>
        public static Dictionary<AsyncSprite, List<IAsyncSpriteModifier>> _AsyncModifierDic = new Dictionary<AsyncSprite, List<IAsyncSpriteModifier>>();

        void Awake()
        {
            Instance = this;
        }

        void Start()
        {
            // Polls the clear queue once per second, starting right away; OnDestroy cancels it.
            InvokeRepeating("CollectAssetBundle", 0f, 1f);
        }

        void OnDestroy()
        {
            CancelInvoke("CollectAssetBundle");
        }

        /// <summary>
        /// Creates and stores an empty list on first request, so even DelSpriteModifier leaves an
        /// entry behind for that sprite.
        /// </summary>
        public static List<IAsyncSpriteModifier> GetModifierList(AsyncSprite asSprite)
        {
            List<IAsyncSpriteModifier> iModifierList = null;

            if (!_AsyncModifierDic.TryGetValue(asSprite, out iModifierList))
            {
                iModifierList = new List<IAsyncSpriteModifier>();
                _AsyncModifierDic.Add(asSprite, iModifierList);
            }
            return iModifierList;
        }

        /// <summary>
        /// Pops from the front only while the front entry is due, so it stops at the first entry
        /// still waiting. Entries are appended with the current frame plus 300, so queue order
        /// matches due order. For example, a key queued at frame 1000 is cleared at the first
        /// one-second tick after frame 1300.
        /// </summary>
        public void CollectAssetBundle()
        {
            while (_WaitClearList.Count > 0 && _WaitClearList[0].DelateFrameCount < Time.frameCount)
            {
                ClearLoadedAssetBundle(_WaitClearList[0]);
                _WaitClearList.RemoveAt(0);
            }
        }

        /// <summary>
        /// Clears every queued bundle at once, ignoring the remaining delay.
        /// </summary>
        public static void ForceClearAllUnused()
        {
            if (_WaitClearList == null) return;
            foreach (var assetBundleKey in _WaitClearList)
            {
                ClearLoadedAssetBundle(assetBundleKey);
            }
            _WaitClearList.Clear();
        }

        public static void AddSpriteModifier(AsyncSprite asSprite, IAsyncSpriteModifier modifier)
        {
            if (asSprite != null)
            {
                var modifierList = GetModifierList(asSprite);
                modifierList.Add(modifier);
            }
        }

        public static void DelSpriteModifier(AsyncSprite asSprite, IAsyncSpriteModifier modifier)
        {
            if (asSprite != null)
            {
                var modifierList = GetModifierList(asSprite);
                modifierList.Remove(modifier);
            }
        }

        /// <summary>
        /// A null or empty key gives the shared DefaultAsyncSprite. Any other key returns the
        /// cached instance, or creates and caches a new one.
        /// </summary>
        public static AsyncSprite GetAsyncSprite(string key)
        {
            AsyncSprite asyncSprite = AsyncSprite.DefaultAsyncSprite;
            if(!string.IsNullOrEmpty(key))if (!_AsyncSpriteDic.TryGetValue(key, out asyncSprite))
            {
                asyncSprite = new AsyncSprite(key);
                _AsyncSpriteDic.Add(key, asyncSprite);
            }
            return asyncSprite;
        }

        /// <summary>
        /// Moves the keeper's modifier registration from the old sprite to the new one. It moves
        /// one reference only when isVisible is true. If both resolve to the same instance, it
        /// returns at once and leaves counts unchanged.
        /// </summary>
        public static AsyncSprite GetAsyncSprite(IAsyncSpriteModifier keeper, AsyncSprite oldAsyncSprite, string newKey, bool isVisible)
        {
            var newAsyncSprite = GetAsyncSprite(newKey);
            if (oldAsyncSprite == newAsyncSprite) return newAsyncSprite;

            if (keeper != null)
            {
                DelSpriteModifier(oldAsyncSprite, keeper);
                AddSpriteModifier(newAsyncSprite, keeper);
            }

            if (isVisible)
            {
                DelAsyncRefCount(oldAsyncSprite);
                AddAsyncRefCount(newAsyncSprite);
            }

            return newAsyncSprite;
        }

        /// <summary>
        /// Adds delta to the bundle-wide counter and reacts only when the counter lands exactly on
        /// 1, the change from unused to wanted.
        /// </summary>
        public static void AddAsyncRefCount(AsyncSprite asSprite, int delta = 1)
        {
            if (asSprite == null || asSprite.RefCount == null)
                return;
            asSprite.RefCount.AddRefCount(delta);
            if (asSprite.RefCount.refCount == 1)
                OnAsyncRefCountChanged(asSprite);
        }

        /// <summary>
        /// Mirror of AddAsyncRefCount: it reacts only when the counter lands exactly on 0.
        /// </summary>
        public static void DelAsyncRefCount(AsyncSprite asSprite, int delta = 1)
        {
            if (asSprite == null || asSprite.RefCount == null)
                return;
            asSprite.RefCount.DelRefCount(delta);
            if (asSprite.RefCount.refCount == 0)
                OnAsyncRefCountChanged(asSprite);
        }
        
        /// <summary>
        /// Resolves spriteId to a sprite, reusing the old one when the id matches, and returns
        /// false if nothing changes. Otherwise it moves holder's registration and one reference
        /// from the old sprite to the new, skipping DefaultAsyncSprite on both sides, and writes
        /// the new sprite back through the ref parameter. An empty spriteId resolves to
        /// DefaultAsyncSprite, so switching to it only releases the old sprite.
        /// </summary>
        public static bool TryGetNewAsyncSprite(IAsyncSpriteModifier holder, string spriteId,ref AsyncSprite oldAsyncSprite)
        {
            AsyncSprite asyncSpriteNew = oldAsyncSprite;
            if (oldAsyncSprite == null || spriteId != oldAsyncSprite.spriteId)
            {
                asyncSpriteNew = AsyncManager.GetAsyncSprite(spriteId);
            }
            if (asyncSpriteNew == null && !string.IsNullOrEmpty(spriteId))
            {
                asyncSpriteNew = AsyncSprite.DefaultAsyncSprite;
            }
            if (oldAsyncSprite == asyncSpriteNew)
                return false;

            if (oldAsyncSprite != null&& oldAsyncSprite!=AsyncSprite.DefaultAsyncSprite)
            {
                AsyncManager.DelSpriteModifier(oldAsyncSprite, holder);
                AsyncManager.DelAsyncRefCount(oldAsyncSprite);
            }

            if (asyncSpriteNew != null&& asyncSpriteNew != AsyncSprite.DefaultAsyncSprite)
            {
                AsyncManager.AddSpriteModifier(asyncSpriteNew, holder);
                AsyncManager.AddAsyncRefCount(asyncSpriteNew);
            }
            oldAsyncSprite = asyncSpriteNew;
            return true;
        }

        /// <summary>
        /// Creates the counter for a bundle name on first use. AsyncSprite constructors call this,
        /// which is how sprites in one bundle come to share one counter.
        /// </summary>
        public static AsyncRefCount GetAsyncRefCount(string assetBundleName)
        {
            AsyncRefCount asyncRefCount = null;
            if (!_AsyncRefCountDic.TryGetValue(assetBundleName, out asyncRefCount))
            {
                asyncRefCount = new AsyncRefCount();
                _AsyncRefCountDic.Add(assetBundleName, asyncRefCount);
            }
            return asyncRefCount;
        }

        /// <summary>
        /// Compares whether the bundle is referenced with whether it is loaded or loading. When the
        /// two agree, nothing loads, but a referenced bundle still waiting to be cleared is taken
        /// off the queue. Sprites with an empty AssetName are ignored.
        /// </summary>
        public static void OnAsyncRefCountChanged(AsyncObject asObject)
        {
            if (string.IsNullOrEmpty(asObject.AssetName))
                return;
            
            bool LoadedState = _LoadedDependentDic.ContainsKey(asObject.assetBundleName);
            int waitClearIndex = _WaitClearList.IndexOf(asObject.assetBundleKey);

            bool RefState = asObject.RefCount.refCount > 0;
            
            if (RefState == LoadedState)
            {
                if (waitClearIndex != -1 && RefState)
                {
                    _WaitClearList.RemoveAt(waitClearIndex);
                }
                return;
            }

            // Newly referenced: the null placeholder is stored before the request starts. A second
            // change to 1 then sees the bundle as loaded and starts no second load.
            if (RefState)
            {
                _LoadedDependentDic.Add(asObject.assetBundleName, null);
                // The "_DownloadSprite" asset name marks a sprite made by GetCustomSpriteId, whose
                // bundle name is its URL.
                if (asObject.AssetName == "_DownloadSprite")//custom sprite
                {
                    var asSprite = asObject as AsyncSprite;
                    StartLoadCustomSprite(asSprite);
                }
                else if(ResourceManager!=null)
                {
                    // The callback captures the bundle and asset names, so the result is matched
                    // to its placeholder entry when it arrives.
                    LoadAssetObjectCallback callback = delegate (GameObject bundle)
                    {
                        OnAssetBundleLoaded(asObject.assetBundleName, asObject.AssetName, bundle);
                    };
                    resourceManager.LoadAssetObjectEx(asObject.assetBundleName, asObject.AssetName, callback);
                }
            }
            else
            {
                // Unreferenced but loaded: the key is queued once with a 300-frame delay (frame
                // 1000 gives 1300). A sprite referenced again within that window is taken off the
                // queue instead of being reloaded.
                if (waitClearIndex == -1)
                {
                    //try to clear bundle
                    asObject.assetBundleKey.DelateFrameCount = Time.frameCount + 300;
                    _WaitClearList.Add(asObject.assetBundleKey);
                }
            }
        }

        /// <summary>
        /// 清除已经加载好的UI
        /// </summary>
        /// <param name="assetBundleKey"></param>
        private static void ClearLoadedAssetBundle(AssetBundleKey assetBundleKey)
        {
            // Modifiers are told of the unload before the sprites and the holder object are
            // destroyed, so they switch away first. A load that never arrived leaves a null entry;
            // the entry is removed anyway, so a later result is destroyed by OnAssetBundleLoaded.
            DependentResource dependent = null;
            _LoadedDependentDic.TryGetValue(assetBundleKey.AssetBundleName, out dependent);
            OnAssetBundleUnLoad(assetBundleKey.AssetBundleName, assetBundleKey.AssetName, dependent);
            if (assetBundleKey.AssetName == "_DownloadSprite")//custom sprite
            {
                UnLoadCustomSprite(assetBundleKey, dependent);
            }
            _LoadedDependentDic.Remove(assetBundleKey.AssetBundleName);
            if (dependent != null)
                Object.Destroy(dependent.gameObject);
        }

        /// <summary>
        /// Accepts the result only if a null placeholder is waiting. If the entry was removed in
        /// the meantime or already holds a resource, the new object is destroyed. Otherwise the
        /// object is kept under UIAsyncManagerRoot and its DependentResource becomes the entry.
        /// </summary>
        public static void OnAssetBundleLoaded(string assetBundleName, string AssetName, GameObject bundle)
        {
            DependentResource dependent = null;
            bool hasKey = _LoadedDependentDic.TryGetValue(assetBundleName, out dependent);
            if (!hasKey || dependent != null)//one more call
            {
                Object.Destroy(bundle);
                return;
            }

            dependent = _LoadedDependentDic[assetBundleName];
            if (dependent == null)
            {
                bundle.transform.SetParent(UIAsyncManagerRoot, false);
                dependent = bundle.GetComponent<DependentResource>();
                _LoadedDependentDic[assetBundleName] = dependent;
            }

            // A pooled list records which modifiers have already been told, so a modifier using
            // several sprites of one bundle gets one OnSpriteLoaded call per bundle.
            List<IAsyncSpriteModifier> callbackList = UIListPool<IAsyncSpriteModifier>.Get();
            for (int i = 0; i < dependent.sprites.Count; i++)
            {
                if (dependent.sprites[i] == null)
                    continue;

                List<IAsyncSpriteModifier> modifierList = null;
                // Sprites are matched to an AsyncSprite by their name, used as the sprite id. An
                // unknown name creates a new cached AsyncSprite.
                var asSprite = GetAsyncSprite(dependent.sprites[i].name);
                asSprite.OnSpriteLoaded(dependent.sprites[i]);
                if (_AsyncModifierDic.TryGetValue(asSprite, out modifierList) && modifierList != null)
                {
                    for (int j = 0; j < modifierList.Count; j++)
                    {
                        if (false == callbackList.Contains(modifierList[j]))
                        {
                            modifierList[j].OnSpriteLoaded();
                            callbackList.Add(modifierList[j]);
                        }
                    }
                }
            }
            UIListPool<IAsyncSpriteModifier>.Release(callbackList);
        }

        /// <summary>
        /// Reverts each sprite in the resource to DefaultSprite and calls OnSpriteUnLoad once per
        /// modifier. A null resource does nothing.
        /// </summary>
        public static void OnAssetBundleUnLoad(string assetBundleName, string AssetName, DependentResource depend)
        {
            if (depend == null)
                return;
            List<IAsyncSpriteModifier> callbackList = UIListPool<IAsyncSpriteModifier>.Get();
            for (int i = 0; i < depend.sprites.Count; i++)
            {
                if (depend.sprites[i] == null)
                    continue;
                List<IAsyncSpriteModifier> modifierList = null;
                var asSprite = GetAsyncSprite(depend.sprites[i].name);
                asSprite.OnSpriteUnLoad();
                if (_AsyncModifierDic.TryGetValue(asSprite, out modifierList) && modifierList != null)
                {
                    for (int j = 0; j < modifierList.Count; j++)
                    {
                        if (false == callbackList.Contains(modifierList[j]))
                        {
                            modifierList[j].OnSpriteUnLoad();
                            callbackList.Add(modifierList[j]);
                        }
                    }
                }
            }
            UIListPool<IAsyncSpriteModifier>.Release(callbackList);
        }

        #region custom sprite
        /// <summary>
        /// Custom sprites are images fetched by URL rather than from bundles; this counter makes
        /// each URL's sprite id distinct.
        /// </summary>
        public static int NextCustomID = 0;
        /// <summary>
        /// One running download per URL; StartLoadCustomSprite checks this to avoid starting a
        /// second.
        /// </summary>
        public static Dictionary<string, Coroutine> RunningCoroutines = new Dictionary<string, Coroutine>();
        public static Dictionary<string, AsyncSprite> CustomSprites = new Dictionary<string, AsyncSprite>();
        /// <summary>
        /// Requests are kept per URL until UnLoadCustomSprite disposes them.
        /// </summary>
        public static Dictionary<string, UnityWebRequest> RequestCatch = new Dictionary<string, UnityWebRequest>();
        /// <summary>
        /// Maps a URL to one AsyncSprite and keeps that mapping once made; for example, the first
        /// URL gets "CustomSp_0_0". Its bundle key is then rewritten to the URL and the
        /// "_DownloadSprite" marker, while it keeps the counter its constructor fetched for that
        /// id. The sprite is re-added to the sprite cache if it is missing there.
        /// </summary>
        public static string GetCustomSpriteId(string url)
        {
            AsyncSprite asSprite = null;
            if (!CustomSprites.TryGetValue(url, out asSprite))
            {
                asSprite = new AsyncSprite("CustomSp_" + NextCustomID++ + "_0");
                asSprite.assetBundleKey.AssetBundleName = url;
                asSprite.assetBundleKey.AssetName = "_DownloadSprite";
                CustomSprites.Add(url, asSprite);
            }
            if (!_AsyncSpriteDic.ContainsKey(asSprite.spriteId))
            {
                _AsyncSpriteDic.Add(asSprite.spriteId, asSprite);
            }
            return asSprite.spriteId;
        }

        /// <summary>
        /// Skips sprites already loaded and URLs with a download in flight. The coroutine's entry
        /// is removed when the download finishes or fails.
        /// </summary>
        public static void StartLoadCustomSprite(AsyncSprite asyncSprite)
        {
            if (Instance == null) return;

            if (asyncSprite == null || string.IsNullOrEmpty(asyncSprite.assetBundleName) || asyncSprite.BeLoaded)
                return;

            if (RunningCoroutines.ContainsKey(asyncSprite.assetBundleName))
                return;
            Coroutine coroutine = Instance.StartCoroutine(Instance.DOLoadCustomSprite(asyncSprite));
            RunningCoroutines.Add(asyncSprite.assetBundleName, coroutine);
        }

        /// <summary>
        /// Builds a file name from the URL. Each half of the URL is passed to TL_MD5.Encrypt, and
        /// the first eight characters of each result are parsed as a hexadecimal int. These ints
        /// are then formatted back as lowercase hex.
        /// </summary>
        public static string GetCachedWWWName(string url)
        {
            int start = System.Convert.ToInt32(TL_MD5.Encrypt(url.Substring(0, url.Length / 2), 32).Substring(0, 8), 16);
            int end = System.Convert.ToInt32(TL_MD5.Encrypt(url.Substring(url.Length / 2), 32).Substring(0, 8), 16);
            int len = url.Length;
            return string.Format("{0:X8}{1:X8}{0:X4}", start, end, len).ToLower();
        }

        /// <summary>
        /// Stores the image in a file under persistentDataPath, named by GetCachedWWWName plus the
        /// URL's extension, and builds the texture from that file. Without a cached file, it
        /// fetches the URL, writes the bytes, disposes the request and runs itself again, and the
        /// second run finds the file.
        /// </summary>
        IEnumerator DOLoadCustomSprite(AsyncSprite asyncSprite)
        {
            string url = asyncSprite.assetBundleName;
            string fileName = GetCachedWWWName(url);
            string filePath = string.Empty;
            filePath += Application.persistentDataPath;
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
            filePath = filePath + "/" + fileName + Path.GetExtension(url).ToLower();
            bool useCached = File.Exists(filePath);
            UnityWebRequest request = null;
            if (useCached)
            {
                request = UnityWebRequest.GetTexture("file://" + filePath);
            }
            else
            {
                request = UnityWebRequest.GetTexture(url);
            }
            if (!RequestCatch.ContainsKey(url))
                RequestCatch.Add(url, request);
            else
                Debug.LogError("AsyncManager >> RequestCatch >> same key in Dictionary. Url = " + url);
            // On error the sprite is marked loaded with DefaultSprite, so later
            // StartLoadCustomSprite calls skip it.
            yield return request.Send();
            if (request.isError)
            {
                Debug.LogError("Url Download Error. " + request.error);
                asyncSprite.OnSpriteLoaded(AsyncSprite.DefaultSprite);
                RunningCoroutines.Remove(url);
                yield break;
            }
            DownloadHandlerTexture handler = request.downloadHandler as DownloadHandlerTexture;

            if (!useCached)
            {
                File.WriteAllBytes(filePath, handler.data);
                RequestCatch.Remove(url);
                request.Dispose();
                yield return DOLoadCustomSprite(asyncSprite);
                yield break;
            }

            if (handler.texture != null)
            {
                // A rect covering the whole texture with a centred pivot, the same as
                // DefaultSprite.
                Sprite sprite = Sprite.Create(handler.texture, new Rect(0, 0, handler.texture.width, handler.texture.height), new Vector2(0.5f, 0.5f));
                // Named by its id, as bundle sprites are, so OnAssetBundleUnLoad finds its AsyncSprite.
                sprite.name = asyncSprite.spriteId;
                asyncSprite.OnSpriteLoaded(sprite);
            }

            //dependent
            DependentResource depend = new GameObject("_DownloadSprite").AddComponent<DependentResource>();
            // A holder object stands in for a bundle resource. ClearLoadedAssetBundle and
            // OnAssetBundleUnLoad then handle downloads like bundles, and UnLoadCustomSprite finds
            // the sprite at index 0.
            depend.transform.SetParent(UIAsyncManagerRoot, false);
            depend.sprites.Add(asyncSprite.sprite);
            _LoadedDependentDic[asyncSprite.assetBundleName] = depend;

            List<IAsyncSpriteModifier> modifierlist = null;
            // Notifies each modifier once, the same as OnAssetBundleLoaded does.
            List<IAsyncSpriteModifier> callbackList = UIListPool<IAsyncSpriteModifier>.Get();
            if (_AsyncModifierDic.TryGetValue(asyncSprite, out modifierlist) && modifierlist != null)
            {
                for (int j = 0; j < modifierlist.Count; j++)
                {
                    if (false == callbackList.Contains(modifierlist[j]))
                    {
                        modifierlist[j].OnSpriteLoaded();
                        callbackList.Add(modifierlist[j]);
                    }
                }
            }
            UIListPool<IAsyncSpriteModifier>.Release(callbackList);

            RunningCoroutines.Remove(url);
            yield return 0;
        }

        /// <summary>
        /// Destroys the sprite at index 0, the one slot DOLoadCustomSprite fills, and its texture.
        /// It then disposes and drops the request kept for this URL.
        /// </summary>
        public static void UnLoadCustomSprite(AssetBundleKey assetBundleKey, DependentResource dependent)
        {
            if (dependent == null || dependent.sprites.Count == 0)
                return;
            Sprite sprite = dependent.sprites[0];
            Texture tex = null;
            if (sprite != null)
            {
                tex = sprite.texture;
                Object.Destroy(sprite);
                sprite = null;
            }
            if (tex != null)
            {
                Object.Destroy(tex);
                tex = null;
            }

            //destroy web cache
            UnityWebRequest request = null;
            if (RequestCatch.TryGetValue(assetBundleKey.AssetBundleName, out request))
            {
                if (request != null)
                    request.Dispose();
                RequestCatch.Remove(assetBundleKey.AssetBundleName);
            }
        }
        #endregion
    }
}
