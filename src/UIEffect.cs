/*
 * Shows a 3D model inside a UI element by rendering it into a RenderTexture on this object's
 * RawImage, using a separate orthographic camera that draws only the "UIEffect" layer. Awake
 * builds the texture, sized from the RectTransform, and the camera, which it parents under the
 * panel manager's UI root. OnEnable or SetEffectByPath then asks PanelManager to load the asset
 * bundle entry, and the manager returns the instance through OnModelLoaded. The model becomes a
 * child of the camera, and OnDestroy destroys the texture, camera and model.
 */
using SimpleFramework;
using UnityEngine;
using SimpleFramework.Manager;
using UnityEngine.UI;
using DG.Tweening;

public class UIEffect : MonoBehaviour {
    public string _abName;
    public string _assetName;
    public Vector3 _offset = Vector3.zero;
    public Vector3 _angles = Vector3.zero;
    public float _cameraSize = 1.0f;
    public Camera _renderCam;
    public Transform _renderModel;
    public RenderTexture _renderTexture;

    private void Awake()
    {
        RectTransform rect = gameObject.GetComponent<RectTransform>();
        if (rect == null)
        {
            // Without a RectTransform neither the texture nor the camera is built here.
            return;
        }
        if (_renderTexture == null)
        {
            // The rect size is truncated to whole pixels, so a 200.7 x 100.2 rect gives a 200x100
            // texture with a 16-bit depth buffer.
            _renderTexture = new RenderTexture((int)rect.rect.width, (int)rect.rect.height, 16, RenderTextureFormat.ARGB32);
            _renderTexture.autoGenerateMips = false;
            _renderTexture.useMipMap = false;
            _renderTexture.filterMode = FilterMode.Bilinear;

            RawImage image = rect.GetComponent<RawImage>();
            if (image == null)
            {
                image = rect.gameObject.AddComponent<RawImage>();
            }
            image.texture = _renderTexture;
        }
        if (_renderCam == null)
        {
            GameObject camObject = new GameObject(name + "_Model_cam", typeof(Camera));
            _renderCam = camObject.GetComponent<Camera>();
            _renderCam.targetTexture = _renderTexture;
            // Only the UIEffect layer is drawn, and OnModelLoaded moves the whole model hierarchy
            // onto that layer.
            _renderCam.cullingMask = 1 << LayerMask.NameToLayer("UIEffect");
            _renderCam.clearFlags = CameraClearFlags.SolidColor;
            _renderCam.nearClipPlane = 0.1f;
            _renderCam.farClipPlane = 10;
            _renderCam.orthographic = true;
            _renderCam.orthographicSize = _cameraSize;

            PanelManager panelMgr = AppFacade.Instance.GetManager<PanelManager>("PanelManager");
            // The camera sits under the UI root rather than under this object, so OnDestroy has to
            // destroy it separately.
            camObject.transform.parent = panelMgr.UI_Root;
        }
    }

    private void OnEnable()
    {
        BeginLoadModel();
    }

    public void SetEffectByPath(string abName, string assetName, Vector3 offset, Vector3 angles, float cameraSize)
    {
        _abName = abName;
        _assetName = assetName;
        _offset = offset;
        _angles = angles;
        _cameraSize = cameraSize;
        // An inactive object only stores the values, and OnEnable loads them once it becomes
        // active.
        if (gameObject.activeInHierarchy)
        {
            BeginLoadModel();
        }
    }

    public void BeginLoadModel()
    {
        if (_renderModel != null)
        {
            GameObject.Destroy(_renderModel.gameObject);
            _renderModel = null;
        }
        // If either name is empty, the call only clears the current model.
        if(_abName.Length > 0 && _assetName.Length > 0)
        {
            PanelManager panelMgr = AppFacade.Instance.GetManager<PanelManager>("PanelManager");
            panelMgr.BeginLoadUIEffect(this, _abName, _assetName);
        }
    }

    /// <summary>
    /// PanelManager calls this back after loading the model, and it replaces any model already
    /// shown.
    /// </summary>
    public void OnModelLoaded(Transform model)
    {
        if (_renderModel != null)
        {
            GameObject.Destroy(_renderModel.gameObject);
            _renderModel = null;
        }
        _renderModel = model;
        if (_renderModel != null)
        {
            // Parenting makes _offset a position relative to the camera, while _angles is applied
            // as a world rotation.
            _renderModel.parent = _renderCam.transform;
            _renderModel.localPosition = _offset;
            _renderModel.eulerAngles = _angles;
            _renderCam.orthographicSize = _cameraSize;
            Util.SetAllLayer(_renderModel.gameObject, LayerMask.NameToLayer("UIEffect"));
            // These settings keep skinned meshes and animators updating even when culling would
            // treat the model as off screen.
            SkinnedMeshRenderer[] meshRenderers = _renderModel.GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer item in meshRenderers)
            {
                item.updateWhenOffscreen = true;
            }
            Animator[] animators = _renderModel.GetComponentsInChildren<Animator>();
            foreach(Animator item in animators)
            {
                item.cullingMode = AnimatorCullingMode.AlwaysAnimate;
            }
        }
        // This recreates the texture after StopUIEffect has released it.
        if(_renderTexture != null && !_renderTexture.IsCreated())
        {
            _renderTexture.Create();
        }
    }

    private void OnDestroy()
    {
        if(_renderTexture != null && _renderTexture.IsCreated())
        {
            _renderTexture.Release();
            GameObject.Destroy(_renderTexture);
            _renderTexture = null;
        }
        if(_renderCam != null)
        {
            GameObject.Destroy(_renderCam.gameObject);
            _renderCam = null;
        }
        if(_renderModel != null)
        {
            GameObject.Destroy(_renderModel.gameObject);
            _renderModel = null;
        }
    }

    private void StopUIEffect()
    {
        if(_renderCam != null)
        {
            // StopUIEffect hides the camera and frees the texture's GPU memory but keeps both
            // objects.
            _renderCam.gameObject.SetActive(false);
        }
        if(_renderTexture != null && _renderTexture.IsCreated())
        {
            _renderTexture.Release();
        }
        if(_renderModel != null)
        {
            GameObject.Destroy(_renderModel.gameObject);
            _renderModel = null;
        }
    }
}
