// Engine stand-in: Unity UI's drawing side. A Graphic builds its mesh into a real VertexHelper,
// the IMeshModifier components on its object (BaseMeshEffect) modify it, and the result lands in
// the CanvasRenderer's mesh. Dirty graphics are rebuilt once a frame before the cameras render.
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Vector4 tangent;
        public Color32 color;
        public Vector2 uv0;
        public Vector2 uv1;
        public Vector2 uv2;
        public Vector2 uv3;

        public static UIVertex simpleVert = new UIVertex
        {
            position = Vector3.zero,
            normal = Vector3.back,
            tangent = new Vector4(1f, 0f, 0f, -1f),
            color = new Color32(255, 255, 255, 255),
        };
    }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public sealed class Canvas : Behaviour
    {
        public static event System.Action willRenderCanvases;

        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public float planeDistance { get; set; } = 100f;
        public float scaleFactor { get; set; } = 1f;
        public bool pixelPerfect { get; set; }
        public bool isRootCanvas { get { Transform p = transform.parent; return p == null || p.GetComponentInParent<Canvas>() == null; } }
        public Canvas rootCanvas
        {
            get
            {
                Canvas root = this;
                for (Transform t = transform.parent; t != null; t = t.parent)
                {
                    Canvas c = t.GetComponent<Canvas>();
                    if (c != null) root = c;
                }
                return root;
            }
        }

        public static void ForceUpdateCanvases() { UI.CanvasUpdateRegistry.PerformUpdate(); }

        internal static void RaiseWillRender() { willRenderCanvases?.Invoke(); }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }

    public sealed class CanvasRenderer : Component
    {
        Mesh m_Mesh;
        public Color color { get; private set; } = Color.white;
        public float alpha { get { return color.a; } }
        public bool cull { get; set; }
        public int materialCount { get; set; }
        public bool hasRectClipping { get; private set; }
        public Rect clipRect { get; private set; }
        public void SetMesh(Mesh mesh) { m_Mesh = mesh; }
        /// <summary>The mesh last set, for a host or test to read what the graphic built.</summary>
        public Mesh GetMesh() { return m_Mesh; }
        public void SetColor(Color c) { color = c; }
        public Color GetColor() { return color; }
        public void SetAlpha(float a) { Color c = color; c.a = a; color = c; }
        public float GetAlpha() { return color.a; }
        /// <summary>
        /// The material and index are dropped in this stub, whereas Unity's CanvasRenderer keeps
        /// them for drawing.
        /// </summary>
        public void SetMaterial(Material material, int index) { }
        /// <summary>
        /// The texture is dropped in this stub, whereas Unity's CanvasRenderer keeps it for
        /// drawing.
        /// </summary>
        public void SetTexture(Texture texture) { }
        public void EnableRectClipping(Rect rect) { hasRectClipping = true; clipRect = rect; }
        public void DisableRectClipping() { hasRectClipping = false; }
        public void Clear() { m_Mesh = null; }
    }
}

namespace UnityEngine.UI
{
    public enum CanvasUpdate { Prelayout, Layout, PostLayout, PreRender, LatePreRender, MaxUpdateValue }

    public interface ICanvasElement
    {
        void Rebuild(CanvasUpdate executing);
        Transform transform { get; }
    }

    public static class CanvasUpdateRegistry
    {
        static readonly List<ICanvasElement> s_Dirty = new List<ICanvasElement>();

        public static void RegisterCanvasElementForGraphicRebuild(ICanvasElement element)
        {
            if (!s_Dirty.Contains(element)) s_Dirty.Add(element);
        }

        /// <summary>
        /// Layout registrations join the same list and get only the PreRender pass, whereas Unity
        /// keeps a separate layout queue run through Prelayout, Layout and PostLayout.
        /// </summary>
        public static void RegisterCanvasElementForLayoutRebuild(ICanvasElement element) { RegisterCanvasElementForGraphicRebuild(element); }

        public static void UnRegisterCanvasElementForRebuild(ICanvasElement element) { s_Dirty.Remove(element); }

        internal static void PerformUpdate()
        {
            Canvas.RaiseWillRender();
            ICanvasElement[] list = s_Dirty.ToArray();
            s_Dirty.Clear();
            foreach (ICanvasElement e in list)
            {
                if (e is Object o && o == null) continue;
                e.Rebuild(CanvasUpdate.PreRender);
            }
        }
    }

    /// <summary>
    /// Vertex and index lists the graphics fill and the mesh effects modify, as Unity's own.
    /// </summary>
    public class VertexHelper : System.IDisposable
    {
        readonly List<UIVertex> m_Verts = new List<UIVertex>();
        readonly List<int> m_Indices = new List<int>();

        public VertexHelper() { }

        /// <summary>
        /// Only positions, colours, uv0 and triangles are read from the mesh, whereas Unity also
        /// copies normals, tangents and the other UV channels.
        /// </summary>
        public VertexHelper(Mesh m)
        {
            Vector3[] v = m.vertices;
            Color32[] c = m.colors32;
            Vector2[] uv = m.uv;
            for (int i = 0; i < v.Length; i++)
            {
                UIVertex vert = UIVertex.simpleVert;
                vert.position = v[i];
                if (i < c.Length) vert.color = c[i];
                if (i < uv.Length) vert.uv0 = uv[i];
                m_Verts.Add(vert);
            }
            m_Indices.AddRange(m.triangles);
        }

        public int currentVertCount { get { return m_Verts.Count; } }
        public int currentIndexCount { get { return m_Indices.Count; } }

        public void Clear() { m_Verts.Clear(); m_Indices.Clear(); }
        public void Dispose() { Clear(); }

        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Verts[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { m_Verts[i] = vertex; }

        public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
        {
            UIVertex v = UIVertex.simpleVert;
            v.position = position;
            v.color = color;
            v.uv0 = uv0;
            m_Verts.Add(v);
        }

        public void AddVert(Vector3 position, Color32 color, Vector2 uv0, Vector2 uv1, Vector3 normal, Vector4 tangent)
        {
            m_Verts.Add(new UIVertex { position = position, color = color, uv0 = uv0, uv1 = uv1, normal = normal, tangent = tangent });
        }

        public void AddVert(UIVertex v) { m_Verts.Add(v); }

        public void AddTriangle(int idx0, int idx1, int idx2) { m_Indices.Add(idx0); m_Indices.Add(idx1); m_Indices.Add(idx2); }

        public void AddUIVertexQuad(UIVertex[] verts)
        {
            int start = m_Verts.Count;
            for (int i = 0; i < 4; i++) m_Verts.Add(verts[i]);
            AddTriangle(start, start + 1, start + 2);
            AddTriangle(start + 2, start + 3, start);
        }

        public void AddUIVertexStream(List<UIVertex> verts, List<int> indices)
        {
            int start = m_Verts.Count;
            m_Verts.AddRange(verts);
            if (indices != null) foreach (int i in indices) m_Indices.Add(i + start);
        }

        /// <summary>Replaces the mesh with a triangle list, three vertices a triangle.</summary>
        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            int start = m_Verts.Count;
            m_Verts.AddRange(verts);
            for (int i = 0; i < verts.Count; i++) m_Indices.Add(start + i);
        }

        /// <summary>Fills stream with one vertex per index, three a triangle.</summary>
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int i in m_Indices) stream.Add(m_Verts[i]);
        }

        /// <summary>
        /// Only positions, colours, uv0 and indices reach the mesh, so normals, tangents and uv1 to
        /// uv3 set on vertices are lost; Unity writes those channels too.
        /// </summary>
        public void FillMesh(Mesh mesh)
        {
            Vector3[] v = new Vector3[m_Verts.Count];
            Color32[] c = new Color32[m_Verts.Count];
            Vector2[] uv = new Vector2[m_Verts.Count];
            for (int i = 0; i < m_Verts.Count; i++) { v[i] = m_Verts[i].position; c[i] = m_Verts[i].color; uv[i] = m_Verts[i].uv0; }
            mesh.Clear();
            mesh.vertices = v;
            mesh.colors32 = c;
            mesh.uv = uv;
            mesh.triangles = m_Indices.ToArray();
            mesh.RecalculateBounds();
        }
    }

    public interface IMeshModifier
    {
        void ModifyMesh(Mesh mesh);
        void ModifyMesh(VertexHelper verts);
    }

    [ExecuteInEditMode]
    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        Graphic m_Graphic;

        protected Graphic graphic
        {
            get
            {
                if (m_Graphic == null) m_Graphic = GetComponent<Graphic>();
                return m_Graphic;
            }
        }

        protected override void OnEnable() { if (graphic != null) graphic.SetVerticesDirty(); }

        protected override void OnDisable() { if (graphic != null) graphic.SetVerticesDirty(); }

        protected override void OnDidApplyAnimationProperties() { if (graphic != null) graphic.SetVerticesDirty(); }

        public virtual void ModifyMesh(Mesh mesh)
        {
            using (VertexHelper vh = new VertexHelper(mesh))
            {
                ModifyMesh(vh);
                vh.FillMesh(mesh);
            }
        }

        public abstract void ModifyMesh(VertexHelper vh);
    }

    [RequireComponent(typeof(RectTransform))]
    [RequireComponent(typeof(CanvasRenderer))]
    public abstract class Graphic : UIBehaviour, ICanvasElement
    {
        static Material s_DefaultUI;
        protected static Mesh s_Mesh;
        protected static readonly VertexHelper s_VertexHelper = new VertexHelper();

        protected Material m_Material;
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private bool m_RaycastTarget = true;
        CanvasRenderer m_CanvasRenderer;
        Canvas m_Canvas;

        public static Material defaultGraphicMaterial
        {
            get
            {
                if (s_DefaultUI == null) s_DefaultUI = new Material(Shader.Find("UI/Default")) { name = "Default UI Material" };
                return s_DefaultUI;
            }
        }

        public virtual Color color { get { return m_Color; } set { if (m_Color != value) { m_Color = value; SetVerticesDirty(); } } }
        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public int depth { get { return transform.GetSiblingIndex(); } }
        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
        public virtual Material material { get { return m_Material != null ? m_Material : defaultMaterial; } set { m_Material = value; SetMaterialDirty(); } }
        public virtual Material materialForRendering { get { return material; } }
        public virtual Texture mainTexture { get { return Texture2D.whiteTexture; } }

        public Canvas canvas
        {
            get
            {
                if (m_Canvas == null) m_Canvas = GetComponentInParent<Canvas>();
                return m_Canvas;
            }
        }

        public CanvasRenderer canvasRenderer
        {
            get
            {
                if (m_CanvasRenderer == null)
                {
                    m_CanvasRenderer = GetComponent<CanvasRenderer>();
                    if (m_CanvasRenderer == null) m_CanvasRenderer = gameObject.AddComponent<CanvasRenderer>();
                }
                return m_CanvasRenderer;
            }
        }

        protected override void OnEnable() { SetAllDirty(); }

        protected override void OnDisable() { CanvasUpdateRegistry.UnRegisterCanvasElementForRebuild(this); canvasRenderer.Clear(); }

        protected override void OnTransformParentChanged() { m_Canvas = null; SetAllDirty(); }

        protected override void OnCanvasHierarchyChanged() { m_Canvas = null; }

        public virtual void SetAllDirty() { SetLayoutDirty(); SetVerticesDirty(); SetMaterialDirty(); }
        /// <summary>
        /// The body is empty, whereas Unity's Graphic marks its layout for rebuild here.
        /// </summary>
        public virtual void SetLayoutDirty() { }
        public virtual void SetVerticesDirty() { if (IsActive()) CanvasUpdateRegistry.RegisterCanvasElementForGraphicRebuild(this); }
        public virtual void SetMaterialDirty() { if (IsActive()) CanvasUpdateRegistry.RegisterCanvasElementForGraphicRebuild(this); }

        public virtual void Rebuild(CanvasUpdate update)
        {
            if (update != CanvasUpdate.PreRender || !IsActive()) return;
            UpdateGeometry();
            UpdateMaterial();
        }

        protected virtual void UpdateMaterial()
        {
            canvasRenderer.materialCount = 1;
            canvasRenderer.SetMaterial(materialForRendering, 0);
            canvasRenderer.SetTexture(mainTexture);
        }

        protected virtual void UpdateGeometry()
        {
            OnPopulateMesh(s_VertexHelper);
            List<Component> modifiers = new List<Component>(GetComponents<Component>());
            foreach (Component c in modifiers)
            {
                if (c is IMeshModifier m && (!(c is Behaviour b) || b.enabled)) m.ModifyMesh(s_VertexHelper);
            }
            Mesh mesh = new Mesh();
            s_VertexHelper.FillMesh(mesh);
            canvasRenderer.SetMesh(mesh);
        }

        /// <summary>The default mesh: one quad over the rect in the graphic's colour.</summary>
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            Rect r = GetPixelAdjustedRect();
            Color32 c = color;
            vh.Clear();
            vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(0f, 0f));
            vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(0f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(1f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(1f, 0f));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }

        public Rect GetPixelAdjustedRect() { return rectTransform != null ? rectTransform.rect : new Rect(); }

        public virtual void SetNativeSize() { }

        /// <summary>
        /// The colour is applied at once, ignoring duration, time scale and useAlpha, whereas Unity
        /// tweens the CanvasRenderer colour over the duration.
        /// </summary>
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { canvasRenderer.SetColor(targetColor); }

        /// <summary>
        /// The alpha is set at once, ignoring duration and time scale, whereas Unity fades it over
        /// the duration.
        /// </summary>
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { canvasRenderer.SetAlpha(alpha); }

        /// <summary>
        /// The screen point and camera are ignored here, whereas Unity also asks
        /// ICanvasRaycastFilter components up the hierarchy, such as masks and canvas groups, which
        /// can reject the hit.
        /// </summary>
        public virtual bool Raycast(Vector2 sp, Camera eventCamera) { return isActiveAndEnabled && raycastTarget; }

        /// <summary>
        /// The callback is neither stored nor ever called, whereas Unity invokes it each time the
        /// vertices are marked dirty.
        /// </summary>
        public void RegisterDirtyVerticesCallback(UnityAction action) { }
        public void UnregisterDirtyVerticesCallback(UnityAction action) { }
    }

    public interface IClippable
    {
        GameObject gameObject { get; }
        RectTransform rectTransform { get; }
        void RecalculateClipping();
        void Cull(Rect clipRect, bool validRect);
        void SetClipRect(Rect value, bool validRect);
    }

    public interface IMaskable
    {
        void RecalculateMasking();
    }

    public interface IMaterialModifier
    {
        Material GetModifiedMaterial(Material baseMaterial);
    }

    public abstract class MaskableGraphic : Graphic, IClippable, IMaskable, IMaterialModifier
    {
        [System.Serializable]
        public class CullStateChangedEvent : UnityEvent<bool> { }

        public CullStateChangedEvent onCullStateChanged = new CullStateChangedEvent();
        public bool maskable { get; set; } = true;

        protected override void OnEnable()
        {
            base.OnEnable();
            RecalculateClipping();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            RectMask2D mask = GetComponentInParent<RectMask2D>();
            if (mask != null) mask.RemoveClippable(this);
        }

        public virtual void RecalculateClipping()
        {
            RectMask2D mask = transform.parent != null ? transform.parent.GetComponentInParent<RectMask2D>() : null;
            if (mask != null) mask.AddClippable(this);
        }

        public virtual void RecalculateMasking() { }

        public virtual void Cull(Rect clipRect, bool validRect)
        {
            bool cull = !validRect;
            if (canvasRenderer.cull != cull)
            {
                canvasRenderer.cull = cull;
                onCullStateChanged.Invoke(cull);
            }
        }

        public virtual void SetClipRect(Rect clipRect, bool validRect)
        {
            if (validRect) canvasRenderer.EnableRectClipping(clipRect); else canvasRenderer.DisableRectClipping();
        }

        /// <summary>
        /// The material comes back unchanged, whereas Unity's MaskableGraphic swaps in a stencil
        /// material when it sits under a Mask.
        /// </summary>
        public virtual Material GetModifiedMaterial(Material baseMaterial) { return baseMaterial; }
    }

    /// <summary>Clips its clippable children to its rect, given in the canvas's space.</summary>
    public class RectMask2D : UIBehaviour
    {
        readonly List<IClippable> m_Clippables = new List<IClippable>();

        public RectTransform rectTransform { get { return transform as RectTransform; } }

        public Rect canvasRect
        {
            get
            {
                Vector3[] corners = new Vector3[4];
                rectTransform.GetWorldCorners(corners);
                Canvas c = GetComponentInParent<Canvas>();
                Transform root = c != null ? c.rootCanvas.transform : null;
                for (int i = 0; i < 4; i++) if (root != null) corners[i] = root.InverseTransformPoint(corners[i]);
                return Rect.MinMaxRect(corners[0].x, corners[0].y, corners[2].x, corners[2].y);
            }
        }

        public void AddClippable(IClippable clippable)
        {
            if (clippable == null || m_Clippables.Contains(clippable)) return;
            m_Clippables.Add(clippable);
            PerformClipping();
        }

        public void RemoveClippable(IClippable clippable)
        {
            if (clippable == null) return;
            clippable.SetClipRect(new Rect(), false);
            m_Clippables.Remove(clippable);
        }

        public virtual void PerformClipping()
        {
            Rect r = canvasRect;
            // Every clippable gets the same rect marked valid and Cull is never called, whereas
            // Unity also culls clippables lying outside the rect and combines the rects of nested
            // RectMask2D components.
            foreach (IClippable c in m_Clippables) c.SetClipRect(r, true);
        }

        /// <summary>
        /// This is always true here, whereas Unity accepts only points inside the mask's rect.
        /// </summary>
        public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) { return true; }

        protected override void OnEnable()
        {
            foreach (IClippable c in GetComponentsInChildren<IClippable>()) if (!ReferenceEquals(c, this)) AddClippable(c);
        }

        protected override void OnDisable()
        {
            foreach (IClippable c in m_Clippables.ToArray()) RemoveClippable(c);
        }
    }

    public class Mask : UIBehaviour, IMaterialModifier
    {
        public bool showMaskGraphic { get; set; } = true;
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
        public virtual bool MaskEnabled() { return IsActive() && graphic != null; }
        /// <summary>
        /// The material comes back unchanged, whereas Unity's Mask builds stencil materials to do
        /// the masking.
        /// </summary>
        public virtual Material GetModifiedMaterial(Material baseMaterial) { return baseMaterial; }
    }
}
