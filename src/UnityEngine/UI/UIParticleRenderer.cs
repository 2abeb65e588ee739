/*
 * Makes particle, trail and mesh renderers under a UI object draw in step with the nearest active
 * Canvas and clip to a UI rectangle. The renderer list is built once: in Awake when there is no
 * Xffect component, or in the Xffect initialize callback when there is one. Each listed renderer
 * with a material gets its own material instance. SetAllDirty copies the canvas sorting layer and
 * order onto every renderer and writes the clip state into each material through the
 * UNITY_UI_RECTCLIP keyword and the _ClipRect vector. UIParticleEffect drives clipping through
 * EnableRectClipping and DisableRectClipping, and sets cull.
 */
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{

    
    public class UIParticleRenderer : UIBehaviour, ICanvasOrderModifier
    {
        [System.NonSerialized]
        private Xft.XffectComponent m_XffectComp;

        /// <summary>
        /// Added to the canvas sorting order; the default of 1 places the effect one step above the
        /// canvas.
        /// </summary>
        [SerializeField]
        protected int m_RelativeSortingOrder = 1;

        [System.NonSerialized]
        private Canvas m_RootCanvas;

        [System.NonSerialized]
        private Canvas m_NearCanvas;

        /// <summary>
        /// Filled by UpdateEffectMaterials or OnXffectInitialize. Sorting and clip updates read it
        /// and skip entries destroyed since.
        /// </summary>
        [System.NonSerialized]
        private List<Renderer> m_renderers = new List<Renderer>();

        [System.NonSerialized]
        private List<Material> m_materials = new List<Material>();

        #region Variable
        /// <summary>
        /// 掩码区域
        /// </summary>
        [System.NonSerialized]
        private bool m_Cull;

        [System.NonSerialized]
        private bool m_HasRectClipping;

        /// <summary>
        /// The clip rect as (xMin, yMin, xMax, yMax), already multiplied by the root canvas scale.
        /// </summary>
        [System.NonSerialized]
        private Vector4 m_ClipArea;

        [System.NonSerialized]
        private MaterialPropertyBlock m_MaterialPropertyBlock;

        #endregion

        #region Property

        /// <summary>
        /// 相对图形Canvas排序渲染
        /// </summary>
        public int RelativeSortingOrder
        {
            get { return m_RelativeSortingOrder; }
            set
            {
                // SetAllDirty runs only when UISetPropertyUtility.SetStruct returns true.
                if (UISetPropertyUtility.SetStruct(ref m_RelativeSortingOrder, value))
                {
                    SetAllDirty();
                }
            }
        }

        private MaterialPropertyBlock MaterialPropertyBlock
        {
            get
            {
                if (m_MaterialPropertyBlock == null)
                {
                    m_MaterialPropertyBlock = new MaterialPropertyBlock();
                }
                return m_MaterialPropertyBlock;
            }
        }

        /// <summary>
        /// 获取根Canvas
        /// </summary>
        private Canvas rootCanvas
        {
            get
            {
                if (m_RootCanvas == null)
                    CacheCanvas();
                return m_RootCanvas;
            }
        }

        /// <summary>
        /// 获取最近的Canvas组件（按层级关系查找）
        /// </summary>
        private Canvas nearCanvas
        {
            get
            {
                if (m_NearCanvas == null)
                    CacheCanvas();
                return m_NearCanvas;
            }
        }

        /// <summary>
        /// 是否被遮罩
        /// </summary>
        public bool cull
        {
            get { return m_Cull; }
            set
            {
                if (m_Cull == value)
                    return;

                m_Cull = value;
            }
        }
        #endregion


        #region Cache

        /// <summary>
        /// GetComponentsInParent lists this object first and then its ancestors. The first active
        /// canvas is therefore the nearest and the last is the topmost. For a list [A active, B
        /// disabled, C active], near is A and root is C. With no active canvas, both stay null and
        /// the getters call this again on the next read.
        /// </summary>
        void CacheCanvas()
        {
            List<Canvas> list = UIListPool<Canvas>.Get();
            gameObject.GetComponentsInParent(false, list);
            m_NearCanvas = null;
            m_RootCanvas = null;
            if (list.Count > 0)
            {
                Canvas item = null;
                for (int i = 0; i < list.Count; i++)
                {
                    item = list[i];
                    if (!item.isActiveAndEnabled)
                        continue;

                    m_RootCanvas = item;
                    if (m_NearCanvas == null)
                    {
                        m_NearCanvas = item;
                    }
                }
            }

            // The list came from the pool and must go back to it after use.
            UIListPool<Canvas>.Release(list);
        }
        #endregion


		#region Mask

		/// <summary>
		/// 是否限制裁剪区域
		/// </summary>
		public bool hasRectClipping
		{
			get{return m_HasRectClipping;}
		}

        #endregion


        #region Monobehaviour

        protected override void Awake()
        {
            base.Awake();
            m_XffectComp = GetComponentInChildren<Xft.XffectComponent>();
            if (m_XffectComp)
            {
                m_XffectComp.UseWith2DSprite = true;
                // The renderer list is not built here; OnXffectInitialize fills it once the effect
                // has initialized.
                m_XffectComp.OnInitialize.AddListener(OnXffectInitialize);
            }
            else
            {
                UpdateEffectMaterials();
            }
        }

        void OnXffectInitialize(Xft.XffectComponent xffectComp)
        {
            m_renderers.Clear();
            // This path gathers only MeshRenderers, inactive ones included.
            m_renderers.AddRange(GetComponentsInChildren<MeshRenderer>(true));
            Dictionary<Renderer, Material> rendererMap = new Dictionary<Renderer, Material>();
            m_materials.Clear();
            for (int i = 0; i < m_renderers.Count; i++)
            {
                if (m_renderers[i].sharedMaterial == null)
                    continue;

                m_renderers[i].receiveShadows = false;
                m_renderers[i].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
                // Reading material clones the shared material onto the renderer, so afterwards
                // sharedMaterial returns that clone. UpdateMaterialsClipRect's keyword and
                // _ClipRect writes then reach only this effect.
                m_materials.Add(m_renderers[i].material);
            }

            // The list is built after OnEnable may already have run, so sorting and clipping are
            // applied again here.
            SetAllDirty();
        }

        protected void UpdateEffectMaterials()
        {
            m_renderers.Clear();
            var pss = GetComponentsInChildren<ParticleSystem>(true);
            for (int i = 0; i < pss.Length; i++)
            {
                // Particle systems are listed first, then trails, then meshes; a MeshRenderer
                // found by more than one search is added again.
                m_renderers.Add(pss[i].GetComponent<Renderer>());
            }
            var trailRenderers = GetComponentsInChildren<TrailRenderer>(true);
            for (int i = 0; i < trailRenderers.Length; i++)
            {
                m_renderers.Add(trailRenderers[i]);
            }
            var meshRenderers = GetComponentsInChildren<MeshRenderer>(true);
            for (int i = 0; i < meshRenderers.Length; i++)
            {
                m_renderers.Add(meshRenderers[i]);
            }
            Dictionary<Renderer, Material> rendererMap = new Dictionary<Renderer, Material>();
            m_materials.Clear();
            for (int i = 0; i < m_renderers.Count; i++)
            {
                if (m_renderers[i].sharedMaterial == null)
                    continue;

                m_renderers[i].receiveShadows = false;
                m_renderers[i].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
                m_materials.Add(m_renderers[i].material);
            }
        }




        #endregion

        #region pulic function 

        /// <summary>
        /// 设置限制裁剪区域
        /// </summary>
        public void EnableRectClipping(Rect clipRect)
        {
            m_Cull = true;
            m_HasRectClipping = true;

            m_ClipArea.x = clipRect.xMin;
            m_ClipArea.y = clipRect.yMin;
            m_ClipArea.z = clipRect.xMax;
            m_ClipArea.w = clipRect.yMax;
            // Canvas-space edges become world units using only the x scale. For example, rect
            // (-200, -100, 200, 100) at scale 0.01 becomes (-2, -1, 2, 1).
            m_ClipArea *= rootCanvas.transform.lossyScale.x;
            UpdateMaterialsClipRect();
        }

        /// <summary>
        /// 取消裁剪区域
        /// </summary>
        public void DisableRectClipping()
        {
            m_Cull = false;
            m_HasRectClipping = false;
            UpdateMaterialsClipRect();
        }

        /// <summary>
        /// Rebuilds all clip info from fx_XffectComponent and feed in all the required additional UI Information
        /// </summary>
        public void SetAllDirty()
        {
            ChangeRendererSorting();
            UpdateMaterialsClipRect();
        }

        #endregion

        protected override void OnEnable()
        {
            base.OnEnable();
            SetAllDirty();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnCanvasHierarchyChanged()
        {
            base.OnCanvasHierarchyChanged();
            // Clearing the cache makes the next nearCanvas read rerun CacheCanvas, which
            // recomputes both the near and root canvases.
            m_NearCanvas = null;
            if (!IsActive())
                return;

            SetAllDirty();
        }

        protected override void OnTransformParentChanged()
        {
            base.OnTransformParentChanged();
            m_NearCanvas = null;
            if (!IsActive())
                return;

            SetAllDirty();
        }

		#region Implementation.

		/// <summary>
		/// 排序改变时，改变所有子渲染器的排序渲染属性
		/// </summary>
		public void OnSorderChanged() {
            ChangeRendererSorting();
        }

        void ChangeRendererSorting()
        {
            // Without an active canvas or while inactive, renderers keep their current sorting.
            if (nearCanvas == null || !IsActive())
                return;

            if (m_XffectComp)
            {
                m_XffectComp.SortingLayerName = nearCanvas.sortingLayerName;
                m_XffectComp.SortingOrder = nearCanvas.sortingOrder;
            }
            for (int i = 0; i < m_renderers.Count; i++)
            {
                 if (m_renderers[i] == null)
                    continue;

                m_renderers[i].sortingLayerID = nearCanvas.sortingLayerID;
                // For a canvas at order 5 with relative order 1, each renderer draws at 6 on the
                // canvas's layer.
                m_renderers[i].sortingOrder = nearCanvas.sortingOrder + RelativeSortingOrder;
            }
        }

        private void UpdateMaterialsClipRect()
        {
            // While disabled, clip changes are not written; OnEnable's SetAllDirty applies the
            // current state later.
            if (!isActiveAndEnabled)
            {
                return;
            }
            for (int i = 0; i < m_renderers.Count; i++)
            {
                if (m_renderers[i] == null || m_renderers[i].sharedMaterial == null)
                {
                    continue;
                }

                if (m_HasRectClipping)
                {
                    // The keyword is set on every listed material with rect clipping on, but
                    // _ClipRect is written only where the shader declares it.
                    m_renderers[i].sharedMaterial.EnableKeyword("UNITY_UI_RECTCLIP");
                    if (m_renderers[i].sharedMaterial.HasProperty("_ClipRect"))
                    {
                        m_renderers[i].sharedMaterial.SetVector("_ClipRect", m_ClipArea);
                    }
                }
                else
                {
                    m_renderers[i].sharedMaterial.DisableKeyword("UNITY_UI_RECTCLIP");
                }
            }
        }
        private void OnDrawGizmos()
        {
            if (!m_HasRectClipping)
            {
                return;
            }

            Gizmos.color = Color.red;
            // The gizmo outlines the stored clip area in world units at this object's z.
            Vector3 size = new Vector3(m_ClipArea.z - m_ClipArea.x, m_ClipArea.w - m_ClipArea.y, 0);
            Vector3 center = new Vector3(m_ClipArea.x, m_ClipArea.y, transform.position.z) + size / 2.0f;

            Gizmos.DrawWireCube(center, size);
        }



		#endregion
    }
}
