// Engine stand-in: Camera as a plain holder of its settings, with the projections the scripts
// compute with (a renderer draws nothing here).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2, DeferredShading = 3 }

    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

    public struct Ray
    {
        public Vector3 origin;
        Vector3 m_Direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; m_Direction = direction.normalized; }
        public Vector3 direction { get { return m_Direction; } set { m_Direction = value.normalized; } }
        public Vector3 GetPoint(float distance) { return origin + m_Direction * distance; }
    }

    public sealed class Camera : Behaviour
    {
        internal static readonly List<Camera> s_Cameras = new List<Camera>();

        public Camera() { s_Cameras.Add(this); }

        public static Camera main
        {
            get
            {
                foreach (Camera c in s_Cameras)
                {
                    if (c.isActiveAndEnabled && !c.m_Destroyed && c.gameObject.CompareTag("MainCamera")) return c;
                }
                return null;
            }
        }

        public static Camera current { get; internal set; }

        public static Camera[] allCameras
        {
            get
            {
                s_Cameras.RemoveAll(c => c.m_Destroyed);
                return s_Cameras.FindAll(c => c.isActiveAndEnabled).ToArray();
            }
        }

        public static int allCamerasCount { get { return allCameras.Length; } }

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public int eventMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public RenderTexture targetTexture { get; set; }
        public DepthTextureMode depthTextureMode { get; set; }
        public bool useOcclusionCulling { get; set; } = true;
        public bool allowHDR { get; set; }
        public bool allowMSAA { get; set; }
        public bool hdr { get { return allowHDR; } set { allowHDR = value; } }
        /// <summary>
        /// This is read-only here. Unity also lets aspect be set, which overrides the ratio taken
        /// from the pixel size.
        /// </summary>
        public float aspect { get { return pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight; } }
        public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
        public int pixelHeight { get { return (int)(Screen.height * rect.height); } }
        public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, pixelWidth, pixelHeight); } }

        public void CopyFrom(Camera other)
        {
            fieldOfView = other.fieldOfView;
            nearClipPlane = other.nearClipPlane;
            farClipPlane = other.farClipPlane;
            depth = other.depth;
            cullingMask = other.cullingMask;
            clearFlags = other.clearFlags;
            backgroundColor = other.backgroundColor;
            renderingPath = other.renderingPath;
            orthographic = other.orthographic;
            orthographicSize = other.orthographicSize;
            rect = other.rect;
            targetTexture = other.targetTexture;
            transform.position = other.transform.position;
            transform.rotation = other.transform.rotation;
        }

        /// <summary>
        /// This draws nothing. In Unity, Render draws the camera's view into its target at once.
        /// </summary>
        public void Render() { }

        /// <summary>Screen point (pixels, z = distance) of a world point.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * pixelWidth + pixelRect.x, v.y * pixelHeight + pixelRect.y, v.z);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = transform.InverseTransformPoint(position);
            if (orthographic)
            {
                float h = orthographicSize, w = h * aspect;
                return new Vector3(local.x / (2f * w) + 0.5f, local.y / (2f * h) + 0.5f, local.z);
            }
            float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float z = local.z == 0f ? 1E-05f : local.z;
            return new Vector3(local.x / (z * t * aspect) * 0.5f + 0.5f, local.y / (z * t) * 0.5f + 0.5f, local.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector3 local;
            if (orthographic)
            {
                float h = orthographicSize, w = h * aspect;
                local = new Vector3((position.x - 0.5f) * 2f * w, (position.y - 0.5f) * 2f * h, position.z);
            }
            else
            {
                float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
                local = new Vector3((position.x - 0.5f) * 2f * position.z * t * aspect, (position.y - 0.5f) * 2f * position.z * t, position.z);
            }
            return transform.TransformPoint(local);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3((position.x - pixelRect.x) / pixelWidth, (position.y - pixelRect.y) / pixelHeight, position.z);
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            return new Vector3(position.x * pixelWidth + pixelRect.x, position.y * pixelHeight + pixelRect.y, position.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 v = ScreenToViewportPoint(position);
            Vector3 far = ViewportToWorldPoint(new Vector3(v.x, v.y, 1f));
            if (orthographic)
            {
                Vector3 near = ViewportToWorldPoint(new Vector3(v.x, v.y, 0f));
                return new Ray(near, transform.forward);
            }
            return new Ray(transform.position, far - transform.position);
        }

        public Ray ViewportPointToRay(Vector3 position) { return ScreenPointToRay(ViewportToScreenPoint(position)); }
    }

    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, RGB565 = 4, ARGB4444 = 5, Default = 7 }

    /// <summary>A render target: holds its size; nothing is drawn into it.</summary>
    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { this.format = format; }
        public RenderTextureFormat format { get; set; }
        public bool autoGenerateMips { get; set; } = true;
        public bool useMipMap { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public int depth { get; set; }
        public static RenderTexture active { get; set; }
        /// <summary>
        /// Nothing is allocated and the result is always true. Unity creates the texture's GPU
        /// resource here and can fail.
        /// </summary>
        public bool Create() { return true; }
        public void Release() { }
        public bool IsCreated() { return true; }
        /// <summary>
        /// This always makes a new texture, and ReleaseTemporary keeps none. Unity reuses textures
        /// from a pool between these calls.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0) { return new RenderTexture(width, height, depthBuffer); }
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    /// <summary>A texture: its size and name; pixels are not kept.</summary>
    public class Texture : Object
    {
        public virtual int width { get; set; } = 1;
        public virtual int height { get; set; } = 1;
    }
}
