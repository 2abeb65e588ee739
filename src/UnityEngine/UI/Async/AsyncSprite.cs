/*
 * Represents one sprite id. Its constructor derives the bundle name from the id, takes the shared
 * counter for that bundle and starts out showing DefaultSprite. AsyncManager calls OnSpriteLoaded
 * and OnSpriteUnLoad as the bundle comes and goes, and sprite falls back to DefaultSprite whenever
 * nothing else is set.
 */
namespace UnityEngine.UI.Async
{
    using System.Text.RegularExpressions;
    using UnityEngine;
    using UnityEngine.UI;


    /// <summary>
    /// 异步Sprite
    /// </summary>
    public sealed class AsyncSprite : AsyncObject
    {
        // 精灵ID "image_101";
        [SerializeField] private string m_SpriteId;

        [System.NonSerialized] private bool m_BeLoaded = false;

        private Sprite m_Sprite = null;
        private static Sprite m_DefaultSprite = null;

        public AsyncSprite() { }
        /// <summary>
        /// The regex keeps everything before the last underscore. "image_101" gives asset name
        /// "image" and bundle "uires/image"; "a_b_c" gives "a_b". An id with no underscore yields
        /// an empty asset name, which AsyncManager ignores.
        /// </summary>
        public AsyncSprite(string spriteId, bool loaded = false)
        {
            name = spriteId;
            m_Sprite = DefaultSprite;

            m_SpriteId = spriteId;
            m_BeLoaded = loaded;

            Match match = m_Regex.Match(m_SpriteId);
            AssetName = match.ToString().ToLower();
            assetBundleName = "uires/" + AssetName;
            RefCount = AsyncManager.GetAsyncRefCount(assetBundleName);
        }

        public string spriteId { get { return m_SpriteId; } }
        public bool BeLoaded { get { return m_BeLoaded; } }
        public Sprite sprite
        {
            get { return m_Sprite == null ? DefaultSprite : m_Sprite; }
        }

        /// <summary>
        /// Built once from the "DefaultSprite" texture in Resources, covering the whole texture
        /// with a centred pivot.
        /// </summary>
        public static Sprite DefaultSprite
        {
            get
            {
                if (m_DefaultSprite == null)
                {
                    Texture2D texture = Resources.Load("DefaultSprite") as Texture2D;
                    m_DefaultSprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                }
                return m_DefaultSprite;
            }
        }

        public void Clear()
        {
        }

        internal void OnSpriteLoaded(Sprite sprite)
        {
            m_Sprite = sprite;
            m_BeLoaded = true;
        }

        /// <summary>
        /// Returns to the placeholder and clears the loaded flag.
        /// </summary>
        internal void OnSpriteUnLoad()
        {
            m_Sprite = DefaultSprite;
            m_BeLoaded = false;
        }

        public override bool Equals(object other)
        {
            // Checks for null first, then makes the same reference comparison as AsyncObject.
            if (other == null) return false;
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Declared before DefaultAsyncSprite because static initializers run in order, and that
        /// instance's constructor uses this regex.
        /// </summary>
        static Regex m_Regex = new Regex(@"[\w]+(?=[_][\w]+)");

        /// <summary>
        /// Created as loaded, with an id that has no underscore and therefore an empty asset name.
        /// AsyncManager hands it out for empty keys and never registers it or counts it in
        /// TryGetNewAsyncSprite.
        /// </summary>
        public static AsyncSprite DefaultAsyncSprite = new AsyncSprite("DefaultAsyncSprite", true);

    }
}
