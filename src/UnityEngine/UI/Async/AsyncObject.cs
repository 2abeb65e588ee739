/*
 * AsyncRefCount is a plain counter that several AsyncObjects can share. AsyncObject ties a bundle
 * key, made of a bundle name and an asset name, to one such counter. AsyncManager reads the key to
 * load and unload bundles and reads the counter to decide when. Equality is by reference.
 */
namespace UnityEngine.UI.Async
{
    using UnityEngine;
    using UnityEngine.UI;
    /// <summary>
    /// 异步引用计数对象
    /// </summary>
    public class AsyncRefCount
    {
        /// <summary>
        /// Not clamped; AsyncManager reacts only when it lands exactly on 1 or 0.
        /// </summary>
        public int refCount = 0;
        public void AddRefCount(int delta = 1)
        {
            refCount += delta;
        }
        public void DelRefCount(int delta = 1)
        {
            refCount -= delta;
        }
        public override string ToString()
        {
            return refCount.ToString();
        }
    }

    /// <summary>
    /// 异步对象
    /// </summary>
    public class AsyncObject : UnityEngine.Object
    {
        private AsyncRefCount m_RefCount = null;
        private AssetBundleKey m_ABKey = new AssetBundleKey();

        /// <summary>
        /// Assigned, not created here. AsyncSprite sets it from AsyncManager.GetAsyncRefCount, so
        /// it is shared per bundle name.
        /// </summary>
        public AsyncRefCount RefCount
        {
            set { m_RefCount = value; }
            get { return m_RefCount; }
        }

        /// <summary>
        /// AssetBundle Key
        /// </summary>
        public AssetBundleKey assetBundleKey
        {
            get { return m_ABKey; }
        }

        /// <summary>
        /// Hides UnityEngine.Object.name with a plain managed property.
        /// </summary>
        public new string name { get; set; }
        /// <summary>
        /// The setters are protected, but the key object itself is exposed, so AsyncManager can
        /// still rewrite the names through assetBundleKey.
        /// </summary>
        public string assetBundleName {
            get { return assetBundleKey.AssetBundleName; }
            protected set { assetBundleKey.AssetBundleName = value; }
        }

        public string AssetName {
            get { return assetBundleKey.AssetName; }
            protected set { assetBundleKey.AssetName = value; }
        }

        public override bool Equals(object other)
        {
            return object.ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Replaces UnityEngine.Object's == so that instances made with new compare by identity and
        /// a non-null instance is never equal to null.
        /// </summary>
        public static bool operator ==(AsyncObject x, AsyncObject y)
        {
            return object.ReferenceEquals(x, y);
        }

        public static bool operator !=(AsyncObject x, AsyncObject y)
        {
            return !object.ReferenceEquals(x, y);
        }
    }
}
