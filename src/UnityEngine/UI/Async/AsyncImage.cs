/*
 * An Image whose displayed sprite comes from an AsyncSprite that AsyncManager resolves from a
 * string id. Setting spriteId swaps the AsyncSprite, and OnAsyncSpriteDirty then picks what to
 * show. It shows the default sprite with no id, the async sprite once one is found, or the default
 * async placeholder otherwise. Enable, disable and destroy keep AsyncManager's reference count
 * balanced, and load and unload callbacks refresh the display.
 */
using System;

namespace UnityEngine.UI.Async
{
    [AddComponentMenu("AsyncUI/AsyncImage")]
    public class AsyncImage : Image, IAsyncSpriteModifier
    {
        [SerializeField]
        private string m_SpriteId;

        [NonSerialized]
        private bool m_IsVisible;

        [NonSerialized]
        private AsyncSprite m_AsyncSprite;

        /// <summary>
        /// Hides Image.sprite with new, so only assignments through an AsyncImage reference are
        /// filtered; code holding an Image reference sets the base sprite directly.
        /// </summary>
        public new Sprite sprite
        {
            get
            {
                return base.sprite;
            }
            set
            {
                //有设置了异步spriteId 传入的sprite将无效
                if (string.IsNullOrEmpty(m_SpriteId))
                    base.sprite = value;
            }
        }

        public string spriteId
        {
            get { return m_SpriteId; }
            set
            {
                //spriteId没变，m_asyncSprite没变，不处理
                if (m_SpriteId == value && m_AsyncSprite != null && m_AsyncSprite.spriteId == m_SpriteId)
                    return;

                m_SpriteId = value;
                // Hands AsyncManager the previous AsyncSprite and the current visibility along
                // with the new id.
                m_AsyncSprite = AsyncManager.GetAsyncSprite(this, m_AsyncSprite, m_SpriteId, m_IsVisible);

                //都找不到，显示默认spirte的async对象
                OnAsyncSpriteDirty();
            }
        }

        //通过url获取资源
        public void LoadSpriteByUrl(string url)
        {
            spriteId = AsyncManager.GetCustomSpriteId(url);
        }

        public void OnAsyncSpriteDirty()
        {
            // Load and unload callbacks can arrive after Unity destroyed the component, so those
            // are ignored.
            if (IsDestroyed())
                return;

            if (string.IsNullOrEmpty(m_SpriteId))
                base.sprite = AsyncSprite.DefaultSprite;
            else if (m_AsyncSprite != null)
                base.sprite = m_AsyncSprite.sprite;
            else
                base.sprite = AsyncSprite.DefaultAsyncSprite.sprite;
        }

        public void Start()
        {
            //使用基类的Start函数加载图片资源
            base.Start();

            // Reassigning the serialized id runs the setter's lookup, because m_AsyncSprite is
            // still null after deserialization and the early return does not apply.
            if (!string.IsNullOrEmpty(m_SpriteId))
                spriteId = m_SpriteId;
            else if (base.sprite == null)
                base.sprite = AsyncSprite.DefaultSprite;
        }

        public void OnEnable()
        {
            base.OnEnable();
            m_IsVisible = true;
            // m_IsVisible stays true from here until OnDisable, and OnDestroy uses it to avoid
            // releasing twice.
            AsyncManager.AddAsyncRefCount(m_AsyncSprite);
        }

        public void OnDisable()
        {
            base.OnDisable();
            m_IsVisible = false;
            AsyncManager.DelAsyncRefCount(m_AsyncSprite);
        }

        protected override void OnDestroy()
        {
            // Drops the count only if OnDisable has not already done so, so each OnEnable
            // increment is undone once.
            if (m_IsVisible)
                AsyncManager.DelAsyncRefCount(m_AsyncSprite);

            AsyncManager.DelSpriteModifier(m_AsyncSprite, this);
            base.OnDestroy();
        }

        public void OnSpriteLoaded()
        {
            OnAsyncSpriteDirty();
        }

        public void OnSpriteUnLoad()
        {
            OnAsyncSpriteDirty();
        }

        /// <summary>
        /// An image with no id counts as loaded; otherwise it is loaded only when an AsyncSprite
        /// exists and reports BeLoaded.
        /// </summary>
        public bool IsSpriteLoaded()
        {
            //没设置spriteId,属于正常使用
            if (string.IsNullOrEmpty(m_SpriteId))
                return true;

            if (m_AsyncSprite == null)
                return false;

            if (m_AsyncSprite.BeLoaded)
                return true;

            return false;
        }
    }
}
