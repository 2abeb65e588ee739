// Engine stand-in: renderers, materials, shaders, meshes, sprites and textures as plain holders of
// their values. Nothing is drawn; a texture keeps its size, not its pixels.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        static readonly Dictionary<int, object> s_Globals = new Dictionary<int, object>();

        public static int PropertyToID(string name)
        {
            int id;
            if (!s_Ids.TryGetValue(name, out id)) { id = s_Ids.Count + 1; s_Ids[name] = id; }
            return id;
        }

        /// <summary>Any shader name is found; a stand-in shader has no passes.</summary>
        public static Shader Find(string name)
        {
            Shader s;
            if (!s_Shaders.TryGetValue(name, out s)) { s = new Shader { name = name }; s_Shaders[name] = s; }
            return s;
        }

        /// <summary>
        /// isSupported is always true here, while Unity gives false for a shader the graphics
        /// hardware can't run.
        /// </summary>
        public bool isSupported { get { return true; } }
        public int maximumLOD { get; set; } = -1;
        public static int globalMaximumLOD { get; set; } = -1;
        public static void SetGlobalFloat(string name, float value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalFloat(int id, float value) { s_Globals[id] = value; }
        public static void SetGlobalVector(string name, Vector4 value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalVector(int id, Vector4 value) { s_Globals[id] = value; }
        public static void SetGlobalColor(string name, Color value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalColor(int id, Color value) { s_Globals[id] = value; }
        public static void SetGlobalTexture(string name, Texture value) { s_Globals[PropertyToID(name)] = value; }
        public static float GetGlobalFloat(string name) { object v; return s_Globals.TryGetValue(PropertyToID(name), out v) && v is float f ? f : 0f; }
        public static Vector4 GetGlobalVector(string name) { object v; return s_Globals.TryGetValue(PropertyToID(name), out v) && v is Vector4 f ? f : Vector4.zero; }
        public static Color GetGlobalColor(string name) { object v; return s_Globals.TryGetValue(PropertyToID(name), out v) && v is Color f ? f : new Color(); }
        public static void SetGlobalMatrix(string name, Matrix4x4 value) { s_Globals[PropertyToID(name)] = value; }
        public static Matrix4x4 GetGlobalMatrix(string name) { object v; return s_Globals.TryGetValue(PropertyToID(name), out v) && v is Matrix4x4 f ? f : Matrix4x4.identity; }
        public static void EnableKeyword(string keyword) { s_Globals[PropertyToID("#" + keyword)] = true; }
        public static void DisableKeyword(string keyword) { s_Globals.Remove(PropertyToID("#" + keyword)); }
        public static bool IsKeywordEnabled(string keyword) { return s_Globals.ContainsKey(PropertyToID("#" + keyword)); }
    }

    /// <summary>Named values keyed by property id, shared by Material and MaterialPropertyBlock.</summary>
    public class PropertyStore
    {
        internal readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();

        T Get<T>(int id) { object v; return m_Values.TryGetValue(id, out v) && v is T t ? t : default(T); }

        public void SetFloat(string name, float value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetFloat(int id, float value) { m_Values[id] = value; }
        public void SetInt(string name, int value) { m_Values[Shader.PropertyToID(name)] = (float)value; }
        public void SetInt(int id, int value) { m_Values[id] = (float)value; }
        public void SetColor(string name, Color value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetColor(int id, Color value) { m_Values[id] = value; }
        public void SetVector(string name, Vector4 value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetVector(int id, Vector4 value) { m_Values[id] = value; }
        public void SetTexture(string name, Texture value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetTexture(int id, Texture value) { m_Values[id] = value; }
        public void SetMatrix(string name, Matrix4x4 value) { m_Values[Shader.PropertyToID(name)] = value; }
        public Matrix4x4 GetMatrix(string name) { return Get<Matrix4x4>(Shader.PropertyToID(name)); }
        public float GetFloat(string name) { return Get<float>(Shader.PropertyToID(name)); }
        public float GetFloat(int id) { return Get<float>(id); }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public Color GetColor(string name) { return Get<Color>(Shader.PropertyToID(name)); }
        public Color GetColor(int id) { return Get<Color>(id); }
        public Vector4 GetVector(string name) { return Get<Vector4>(Shader.PropertyToID(name)); }
        public Vector4 GetVector(int id) { return Get<Vector4>(id); }
        public Texture GetTexture(string name) { return Get<Texture>(Shader.PropertyToID(name)); }
        public Texture GetTexture(int id) { return Get<Texture>(id); }
        public void Clear() { m_Values.Clear(); }
    }

    public sealed class MaterialPropertyBlock : PropertyStore
    {
        public bool isEmpty { get { return m_Values.Count == 0; } }
        internal void CopyTo(MaterialPropertyBlock other) { foreach (var kv in m_Values) other.m_Values[kv.Key] = kv.Value; }
    }

    public class Material : Object
    {
        readonly PropertyStore m_Store = new PropertyStore();
        readonly HashSet<string> m_Keywords = new HashSet<string>();

        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            renderQueue = source.renderQueue;
            foreach (var kv in source.m_Store.m_Values) m_Store.m_Values[kv.Key] = kv.Value;
            m_Keywords.UnionWith(source.m_Keywords);
        }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        /// <summary>
        /// Offset and scale live outside the property store here, so the copy constructor and
        /// CopyPropertiesFromMaterial don't carry them over; in Unity they travel with the
        /// texture's properties.
        /// </summary>
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; } = Vector2.one;
        public string[] shaderKeywords { get { return new List<string>(m_Keywords).ToArray(); } set { m_Keywords.Clear(); m_Keywords.UnionWith(value); } }

        /// <summary>A stand-in shader can't tell what it declares: a material with a shader has every property.</summary>
        public bool HasProperty(string name) { return HasProperty(Shader.PropertyToID(name)); }
        public bool HasProperty(int id) { return shader != null || m_Store.m_Values.ContainsKey(id); }
        public void SetFloat(string name, float value) { m_Store.SetFloat(name, value); }
        public void SetFloat(int id, float value) { m_Store.SetFloat(id, value); }
        public void SetInt(string name, int value) { m_Store.SetInt(name, value); }
        public void SetInt(int id, int value) { m_Store.SetInt(id, value); }
        public void SetColor(string name, Color value) { m_Store.SetColor(name, value); }
        public void SetColor(int id, Color value) { m_Store.SetColor(id, value); }
        public void SetVector(string name, Vector4 value) { m_Store.SetVector(name, value); }
        public void SetVector(int id, Vector4 value) { m_Store.SetVector(id, value); }
        public void SetTexture(string name, Texture value) { m_Store.SetTexture(name, value); }
        public void SetTexture(int id, Texture value) { m_Store.SetTexture(id, value); }
        public void SetMatrix(string name, Matrix4x4 value) { m_Store.SetMatrix(name, value); }
        public Matrix4x4 GetMatrix(string name) { return m_Store.GetMatrix(name); }
        public float GetFloat(string name) { return m_Store.GetFloat(name); }
        public float GetFloat(int id) { return m_Store.GetFloat(id); }
        public int GetInt(string name) { return m_Store.GetInt(name); }
        public Color GetColor(string name) { return m_Store.GetColor(name); }
        public Color GetColor(int id) { return m_Store.GetColor(id); }
        public Vector4 GetVector(string name) { return m_Store.GetVector(name); }
        public Vector4 GetVector(int id) { return m_Store.GetVector(id); }
        public Texture GetTexture(string name) { return m_Store.GetTexture(name); }
        public Texture GetTexture(int id) { return m_Store.GetTexture(id); }
        public void EnableKeyword(string keyword) { m_Keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_Keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_Keywords.Contains(keyword); }
        public void CopyPropertiesFromMaterial(Material mat) { foreach (var kv in mat.m_Store.m_Values) m_Store.m_Values[kv.Key] = kv.Value; }
    }

    public class Renderer : Component
    {
        Material[] m_SharedMaterials = new Material[0];
        MaterialPropertyBlock m_Block;
        bool m_Enabled = true;
        [System.NonSerialized] internal bool m_Drawn;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        /// <summary>
        /// Unity's isVisible is true only while some camera sees the renderer; here an enabled
        /// renderer on an active object is enough.
        /// </summary>
        public bool isVisible { get { return m_Enabled && gameObject.activeInHierarchy; } }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);
        public int realtimeLightmapIndex { get; set; } = -1;
        public Vector4 realtimeLightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);
        public bool receiveShadows { get; set; } = true;
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;
        public Rendering.ReflectionProbeUsage reflectionProbeUsage { get; set; }
        public Transform probeAnchor { get; set; }
        /// <summary>
        /// Bounds is always a unit cube at the object's position here, not the world-space box
        /// around what Unity's renderer draws.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.one); } }

        public Material sharedMaterial
        {
            get { return m_SharedMaterials.Length > 0 ? m_SharedMaterials[0] : null; }
            set { if (m_SharedMaterials.Length == 0) m_SharedMaterials = new Material[1]; m_SharedMaterials[0] = value; }
        }

        public Material[] sharedMaterials { get { return (Material[])m_SharedMaterials.Clone(); } set { m_SharedMaterials = (Material[])value.Clone(); } }

        /// <summary>As in Unity, reading material gives this renderer its own copy first.</summary>
        public Material material
        {
            get
            {
                Material m = sharedMaterial;
                // An own copy is recognised only by its name suffix here, so a shared material
                // already named with " (Instance)" is handed out and changed directly; Unity
                // tracks the copy per renderer.
                if (m != null && !m.name.EndsWith(" (Instance)"))
                {
                    m = new Material(m) { name = m.name + " (Instance)" };
                    sharedMaterial = m;
                }
                return m;
            }
            set { sharedMaterial = value; }
        }

        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_SharedMaterials.Length; i++)
                {
                    Material m = m_SharedMaterials[i];
                    if (m != null && !m.name.EndsWith(" (Instance)")) m_SharedMaterials[i] = new Material(m) { name = m.name + " (Instance)" };
                }
                return (Material[])m_SharedMaterials.Clone();
            }
            set { sharedMaterials = value; }
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            m_Block = new MaterialPropertyBlock();
            properties?.CopyTo(m_Block);
        }

        public void GetPropertyBlock(MaterialPropertyBlock dest)
        {
            dest.Clear();
            m_Block?.CopyTo(dest);
        }

        public bool HasPropertyBlock() { return m_Block != null && !m_Block.isEmpty; }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform rootBone { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public bool updateWhenOffscreen { get; set; }
    }

    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        /// <summary>
        /// Clear does nothing here; in Unity it removes every point of the trail.
        /// </summary>
        public void Clear() { }
    }

    public class LineRenderer : Renderer
    {
        public int positionCount { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public sealed class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
        public Mesh sharedMesh { get { return mesh; } set { mesh = value; } }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public Color[] colors { get; set; } = new Color[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int[] triangles { get; set; } = new int[0];
        public int vertexCount { get { return vertices.Length; } }
        public Bounds bounds { get; set; }
        public void Clear() { vertices = new Vector3[0]; colors32 = new Color32[0]; colors = new Color[0]; uv = new Vector2[0]; triangles = new int[0]; normals = new Vector3[0]; }
        public void RecalculateBounds()
        {
            if (vertices.Length == 0) { bounds = new Bounds(); return; }
            Bounds b = new Bounds(vertices[0], Vector3.zero);
            foreach (Vector3 v in vertices) b.Encapsulate(v);
            bounds = b;
        }
        /// <summary>
        /// RecalculateNormals leaves normals as they are here, while Unity computes them from the
        /// triangles.
        /// </summary>
        public void RecalculateNormals() { }
        public void MarkDynamic() { }
    }

    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, ETC_RGB4 = 34, ETC2_RGBA8 = 47 }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { this.format = format; }
        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public static Texture2D whiteTexture { get { return new Texture2D(1, 1) { name = "white" }; } }
        public static Texture2D blackTexture { get { return new Texture2D(1, 1) { name = "black" }; } }

        /// <summary>Reads the size from PNG or JPEG data; other data gives an 8x8 texture as Unity's "?" image.</summary>
        public bool LoadImage(byte[] data)
        {
            int w, h;
            if (ImageSize.TryRead(data, out w, out h)) { width = w; height = h; return true; }
            width = 8; height = 8;
            return false;
        }

        public bool LoadImage(byte[] data, bool markNonReadable) { return LoadImage(data); }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        /// <summary>
        /// SetPixel is ignored and GetPixel always gives white here, as no pixels are kept; in
        /// Unity both work on the texture's pixel data.
        /// </summary>
        public void SetPixel(int x, int y, Color color) { }
        public Color GetPixel(int x, int y) { return Color.white; }
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
        /// <summary>
        /// Resize only changes the reported size here.
        /// </summary>
        public bool Resize(int w, int h) { width = w; height = h; return true; }
        public byte[] EncodeToPNG() { return ImageSize.BlankPng(width, height); }
        /// <summary>
        /// EncodeToJPG gives the same PNG header bytes as EncodeToPNG here, not JPEG data as in
        /// Unity.
        /// </summary>
        public byte[] EncodeToJPG() { return EncodeToPNG(); }
        /// <summary>
        /// The raw data here is always four zero bytes per pixel whatever the format, while Unity's
        /// size follows the format and mip chain.
        /// </summary>
        public byte[] GetRawTextureData() { return new byte[width * height * 4]; }
    }

    /// <summary>Image headers, and the blank placeholder PNG for missing art.</summary>
    public static class ImageSize
    {
        public static bool TryRead(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d == null) return false;
            if (d.Length >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
            {
                w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
                h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
                return true;
            }
            if (d.Length > 4 && d[0] == 0xFF && d[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < d.Length)
                {
                    if (d[i] != 0xFF) { i++; continue; }
                    byte marker = d[i + 1];
                    int len = (d[i + 2] << 8) | d[i + 3];
                    if (marker >= 0xC0 && marker <= 0xC3)
                    {
                        h = (d[i + 5] << 8) | d[i + 6];
                        w = (d[i + 7] << 8) | d[i + 8];
                        return true;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }

        /// <summary>A PNG signature and header chunk giving the size; enough for TryRead.</summary>
        public static byte[] BlankPng(int w, int h)
        {
            byte[] d = new byte[33];
            new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R' }.CopyTo(d, 0);
            d[16] = (byte)(w >> 24); d[17] = (byte)(w >> 16); d[18] = (byte)(w >> 8); d[19] = (byte)w;
            d[20] = (byte)(h >> 24); d[21] = (byte)(h >> 16); d[22] = (byte)(h >> 8); d[23] = (byte)h;
            d[24] = 8; d[25] = 6;
            return d;
        }
    }

    public enum SpriteMeshType { FullRect, Tight }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        public Vector4 border { get; private set; }
        /// <summary>
        /// The bounds are centred on zero whatever the pivot here; in Unity the centre moves with
        /// the pivot.
        /// </summary>
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f)); } }
        public Rect textureRect { get { return rect; } }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture != null ? texture.name : "" };
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            Sprite s = Create(texture, rect, pivot, pixelsPerUnit);
            s.border = border;
            return s;
        }
    }

    public partial class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool isStopped { get { return !isPlaying; } }
        public bool isPaused { get; private set; }
        public float time { get; set; }
        public int particleCount { get; set; }
        public bool loop { get; set; } = true;
        public float duration { get; set; } = 5f;
        public float startDelay { get; set; }
        public float playbackSpeed { get; set; } = 1f;
        public float startLifetime { get; set; } = 5f;
        public float startSpeed { get; set; } = 5f;
        public float startSize { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public bool playOnAwake { get; set; } = true;
        public MainModule main { get { return new MainModule(this); } }
        internal ParticleSystemSimulationSpace m_SimulationSpace;
        internal Transform m_CustomSimulationSpace;
        public void Play() { Play(true); }
        /// <summary>
        /// withChildren is ignored here, so child systems are not played, stopped, paused or
        /// cleared with this one as Unity does.
        /// </summary>
        public void Play(bool withChildren) { isPlaying = true; isPaused = false; }
        public void Stop() { Stop(true); }
        /// <summary>
        /// Unity's Stop by default lets live particles finish; here it only flags stopped and
        /// rewinds time, leaving particleCount as it was.
        /// </summary>
        public void Stop(bool withChildren) { isPlaying = false; time = 0f; }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { isPaused = true; isPlaying = false; }
        public void Clear() { Clear(true); }
        public void Clear(bool withChildren) { particleCount = 0; }
        /// <summary>
        /// Simulate here only sets time; Unity advances the particles by t and leaves the system
        /// paused.
        /// </summary>
        public void Simulate(float t) { time = t; }
        public void Simulate(float t, bool withChildren, bool restart) { time = t; }
        /// <summary>
        /// IsAlive follows isPlaying here, while Unity also counts a stopped or paused system as
        /// alive until its particles die out.
        /// </summary>
        public bool IsAlive() { return isPlaying; }
        public bool IsAlive(bool withChildren) { return isPlaying; }
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
    public enum ReflectionProbeUsage { Off, BlendProbes, BlendProbesAndSkybox, Simple }
    public enum ReflectionProbeMode { Baked, Realtime, Custom }
    public enum BlendMode { Zero, One, DstColor, SrcColor, OneMinusDstColor, SrcAlpha, OneMinusSrcColor, DstAlpha, OneMinusDstAlpha, SrcAlphaSaturate, OneMinusSrcAlpha }
    public enum CompareFunction { Disabled, Never, Less, Equal, LessEqual, Greater, NotEqual, GreaterEqual, Always }
}
