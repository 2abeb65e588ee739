using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{

    /// <summary>
    /// Joins particle effects to UI RectMask2D clipping; the clip rect and cull state go to the
    /// UIParticleRenderer on the same object.
    /// </summary>
    [AddComponentMenu("UI/UIParticleEffect", 20)]
    [RequireComponent(typeof(RectTransform))]
    [RequireComponent(typeof(UIParticleRenderer))]
    public class UIParticleEffect : UIBehaviour, IClippable
    {
        [System.NonSerialized]
        private RectMask2D m_ParentMask;
        [System.NonSerialized]
        private RectTransform m_RectTransform;
        [System.NonSerialized]
        private UIParticleRenderer m_UIParticleRenderer;
        [System.NonSerialized]
        private bool m_Maskable = true;
        [SerializeField]
        private MaskableGraphic.CullStateChangedEvent m_OnCullStateChanged = new MaskableGraphic.CullStateChangedEvent();
        /// Callback issued when culling changes.
        /// Called when the culling state of this MaskableGraphic either becomes culled or visible.
        // Useful for optimization to not have to update geometry / animation when not visible and not using a mask
        public MaskableGraphic.CullStateChangedEvent onCullStateChanged { get { return m_OnCullStateChanged; } set { m_OnCullStateChanged = value; } }

        /// 是否支持 Mask
        public bool maskable
        {
            get { return m_Maskable; }
            set
            {
                // Changing this value does not register or unregister with the mask until the next
                // UpdateClipParent.
                if (value == m_Maskable)
                {
                    return;
                }

                m_Maskable = value;
            }
        }

        public RectTransform rectTransform
        {
            get
            {
                if (!m_RectTransform)
                    m_RectTransform = GetComponent<RectTransform>();
                return m_RectTransform;
            }
        }

        private UIParticleRenderer uiParticleRenderer
        {
            get
            {
                if (!m_UIParticleRenderer)
                    m_UIParticleRenderer = GetComponent<UIParticleRenderer>();
                return m_UIParticleRenderer;
            }
        }


        #region Monobehaviour

        protected override void OnEnable()
        {
            base.OnEnable();
            UpdateClipParent();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            UpdateClipParent();
        }

        protected override void OnTransformParentChanged()
        {
            base.OnTransformParentChanged();

            // Parent changes on an inactive object are skipped; OnEnable registers it again later.
            if (!isActiveAndEnabled)
                return;

            UpdateClipParent();
        }

        protected override void OnCanvasHierarchyChanged()
        {
            base.OnCanvasHierarchyChanged();
            if (!isActiveAndEnabled)
                return;

            UpdateClipParent();
        }

        #endregion

        #region IClippable

        /// Function called when the IClippable should be culled.
        ///
        /// See:IClippable.Cull
        public void Cull(Rect clipRect, bool validRect)
        {
            // This only records the cull state; the renderers are not hidden by it.
            bool cull = !validRect;
            bool cullStateChanged = cull != uiParticleRenderer.cull;

            uiParticleRenderer.cull = cull;

            if (cullStateChanged)
            {
                m_OnCullStateChanged.Invoke(cull);
            }
        }
        /// Function used to recalculate the clipping rect for the IClippable.
        /// Used to give the IClippable the opportunity to change the clipping rect based around certain criteria rather than just the parent.
        /// Override this function to provide another method of calculating the clipping rect.
        ///
        /// See:IClippable.RecalculateClipping
        public void RecalculateClipping()
        {
            UpdateClipParent();
        }

        public void SetClipRect(Rect value, bool validRect)
        {
            if (validRect)
                uiParticleRenderer.EnableRectClipping(value);
            else
                uiParticleRenderer.DisableRectClipping();
        }


        private void UpdateClipParent()
        {
            // Unmasked or inactive effects get a null parent, which unregisters them from their
            // old mask below.
            var newParent = maskable && IsActive() ? MaskUtilities.GetRectMaskForClippable(this) : null;

            // if the new parent is different OR is now inactive
            if (newParent != m_ParentMask && m_ParentMask != null)
                m_ParentMask.RemoveClippable(this);
            // Called again even when the parent is unchanged; RectMask2D keeps its clippables in a
            // set, so a second add does nothing.
            if (newParent != null)
                newParent.AddClippable(this);
            // update the stencil parent to the new one
            m_ParentMask = newParent;
        }

        #endregion


        #region IMaskable
        GameObject IClippable.gameObject
        {
            get { return gameObject; }
        }

        #endregion


    }
}
