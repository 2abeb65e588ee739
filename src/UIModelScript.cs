/*
 * Renders a 3D model into this UI object's RawImage through a private orthographic camera and
 * RenderTexture. Awake builds the camera. OnEnable and OnDisable show or hide the camera and
 * model, and Clear and OnDestroy tear them down along with the texture. SetRenderModel parents a
 * given model under the camera and sets up its layer, animation culling and reflection probe,
 * while SetRenderModelByPath hands loading to the PanelManager and passes it this instance. An
 * instance can also turn the scene's "Directional light" to a fixed rotation while enabled,
 * restoring the rotation it recorded first.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UIModelScript : MonoBehaviour
{
    /// <summary>
    /// Shared cache for the scene's reflection probe; the reflectionProbe property fills it on
    /// first read, and instances clone from it.
    /// </summary>
    public static ReflectionProbe _reflectionProbe;
    public Transform _renderModel;//RenderModel
    public Camera _renderCam;//RenderCamera


    public IEnumerator coroutine { set; get; }
    /// <summary>
    /// Static counter that only grows, so each instance gets a distinct index even after earlier
    /// ones are destroyed.
    /// </summary>
    public static int UIModelScriptCount = 0;
    public int _uiModelIndex = 0;
    public bool _ifFromActor = false;//是从已存在的Actor上截取模型，默认是自己加载Model
    private GameObject _dirLightGo = null;
    public bool _isSetRotation = false;
    /// <summary>
    /// Light rotation recorded before the first override; _isSetRotation guards it so later calls
    /// never overwrite it with an already overridden rotation.
    /// </summary>
    public Quaternion _originalRotation;
    public bool _isNeedResetLightDir = false;
    public Quaternion _toSetRotatoin = new Quaternion(0.186f, 0.928f, -0.161f, 0.278f);

    public static ReflectionProbe reflectionProbe
    {
        get
        {
            if (_reflectionProbe == null)
            {
                _reflectionProbe = FindObjectOfType<ReflectionProbe>();
            }
            return _reflectionProbe;
        }
    }

    /// <summary>
    /// Sizes the texture from this object's RectTransform after passing width and height through
    /// SimpleFramework.Util.IntToPowerOfTwo, then binds it both as the camera target and as the
    /// RawImage texture. Returns null and creates nothing when there is no RectTransform.
    /// </summary>
    RenderTexture CreateRenderTexture()
    {
        RectTransform rectTransform = gameObject.GetComponent<RectTransform>();
        if (rectTransform == null)
        {
            return null;
        }

        int w = SimpleFramework.Util.IntToPowerOfTwo((int)rectTransform.rect.width);
        int h = SimpleFramework.Util.IntToPowerOfTwo((int)rectTransform.rect.height);
        // The 16-bit depth buffer lets the camera depth-sort the model's own surfaces.
        _renderTex = new RenderTexture(w, h, 16, RenderTextureFormat.ARGB32);
        _renderTex.autoGenerateMips = false;
        _renderTex.useMipMap = false;
        _renderTex.filterMode = FilterMode.Bilinear; //default is fine.

        if (_renderCam)
        {
            _renderCam.targetTexture = _renderTex;
        }

        RawImage uiRawImage = transform.gameObject.GetComponent<RawImage>();
        if (uiRawImage)
        {
            uiRawImage.texture = _renderTex;
        }

        return _renderTex;
    }

    void Awake()
    {
        // The index is read before the increment, so the first instance gets 0 and the second gets
        // 1.
        _uiModelIndex = UIModelScriptCount++;
        GameObject go = new GameObject(transform.gameObject.name + "_Model_Camera", typeof(Camera));
        // The camera starts inactive; OnEnable or SetRenderModel turns it on.
        go.SetActive(false);
        _renderCam = go.GetComponent<Camera>();
        // Only the UIModel layer is drawn, which is the layer SetRenderModel puts on the model.
        _renderCam.cullingMask = 1 << LayerMask.NameToLayer("UIModel");
        // Colour is cleared to transparent along with depth, so each frame starts from an empty
        // texture.
        _renderCam.clearFlags = CameraClearFlags.SolidColor;
        _renderCam.backgroundColor = Color.clear;
        _renderCam.nearClipPlane = 0.1f;
        _renderCam.farClipPlane = 10.0f;
        _renderCam.orthographic = true;
        _renderCam.orthographicSize = 1.0f;
        if (AppFacade.Instance.GetManager<SimpleFramework.Manager.PanelManager>("PanelManager").UI_Root != null)
            go.transform.SetParent(AppFacade.Instance.GetManager<SimpleFramework.Manager.PanelManager>("PanelManager").UI_Root, false);
        // Cameras are spaced 10 units apart along x by index (index 3 sits at x = 30), and each
        // model is parented under its own camera, so the instances' scenes sit in separate places.
        _renderCam.transform.localPosition = new Vector3(10 * _uiModelIndex, 0, 0);
    }

    private void OnEnable()
    {
        // The texture is created lazily and recreated here after Clear has destroyed it.
        if (!_renderTex)
        {
            CreateRenderTexture();
        }
        if (_renderCam != null)
            _renderCam.gameObject.SetActive(true);
        if (_renderModel != null)
            _renderModel.gameObject.SetActive(true);
        if (_dirLightGo == null)
        {
            _dirLightGo = GameObject.Find("Directional light");
        }
        if (_dirLightGo)
        {
            // Only the first enable records the light's rotation, so the value kept is the one
            // from before any override.
            if (!_isSetRotation)
            {
                _isSetRotation = true;
                _originalRotation = _dirLightGo.transform.rotation;
            }
            if (_isNeedResetLightDir)
            {
                _dirLightGo.transform.rotation = _toSetRotatoin;
            }
        }
    }

    private void OnDisable()
    {
        if (_renderCam != null)
            _renderCam.gameObject.SetActive(false);
        if (_renderModel != null)
            _renderModel.gameObject.SetActive(false);
        // This frees only the GPU memory; the texture object stays bound to the camera and
        // RawImage for reuse.
        if (_renderTex != null && _renderTex.IsCreated())
            _renderTex.Release();

        // The light is restored only when this instance overrode it, either through SetDirLight or
        // a preset _isNeedResetLightDir.
        if (_dirLightGo && _isNeedResetLightDir)
        {
            _dirLightGo.transform.rotation = _originalRotation;
        }
    }

    private void OnDestroy()
    {
        if (_renderCam != null)
        {
            _renderCam.targetTexture = null;
            // Destroying the camera GameObject also destroys its children, including a model
            // parented there by SetRenderModel and any cloned reflection probe.
            Destroy(_renderCam.gameObject);
            _renderCam = null;
        }
        if (_renderModel != null)
        {
            _renderModel = null;
        }

        if (_renderTex != null)
        {
            if (_renderTex.IsCreated())
            {
                _renderTex.Release();
            }
            Destroy(_renderTex);
            _renderTex = null;
        }

        if(_dirLightGo && _isNeedResetLightDir)
        {
            _dirLightGo.transform.rotation = _originalRotation;
        }
    }

    public void SetDirLight()
    {
        if(_dirLightGo == null)
        {
            _dirLightGo = GameObject.Find("Directional light");
        }
        if (_dirLightGo == null)
        {
            Debug.LogError("_dirLightGo is null");
            return;
        }
        _isNeedResetLightDir = true;
        // Keep the rotation from before the first override; a second call must not record the
        // overridden one.
        if (!_isSetRotation)
        {
            _originalRotation = _dirLightGo.transform.rotation;
        }
        _isSetRotation = true;
        _dirLightGo.transform.rotation = _toSetRotatoin;
    }

    public void SetNoShadowShader(Transform renderModel)
    {
        SkinnedMeshRenderer[] smrs = renderModel.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer smr in smrs)
        {
            if (smr != null)
            {
                // Reading material gives each renderer its own material instance, so the shader
                // swap leaves the shared asset untouched.
                Material mat = smr.material;
                if (mat != null)
                {
                    Shader shader = mat.shader;
                    if (shader.name.Contains("_shadow"))
                    {
                        // For example, "Char_shadow" becomes "Char", and the material then
                        // switches to that shader.
                        string newShaderName = shader.name.Replace("_shadow", string.Empty);
                        mat.shader = Shader.Find(newShaderName);
                    }
                }
            }
        }
    }

    public void SetRenderModel(Transform renderModel, Vector3 offset, Vector3 angles, float cameraSize, float modelScale)
    {
        try
        {
            // Passing false marks the model as owned, so a later SetRenderModel or Clear destroys
            // it.
            SetRenderModel(renderModel, offset, angles, cameraSize, modelScale, false);
        }
        catch (System.Exception e)
        {
            SimpleFramework.Util.ReportFatalError("SetRenderModel", e.ToString());
        }
    }

    public void SetRenderModel(Transform renderModel, Vector3 offset, Vector3 angles, float cameraSize, float modelScale, bool ifFromActor)
    {
        // Only an owned previous model is destroyed; a model taken from an actor is left to its
        // owner.
        if (_renderModel && !_ifFromActor)
        {
            Destroy(_renderModel.gameObject);
        }
        
        _ifFromActor = ifFromActor;

        _renderModel = renderModel;

        // A null model clears the display: the camera is hidden and any owned previous model is
        // already gone.
        if (_renderModel == null)
        {
            _renderCam.gameObject.SetActive(false);
            return;
        }

        _renderModel.gameObject.SetActive(true);
        _renderCam.gameObject.SetActive(true);

        if (!_renderTex)
        {
            CreateRenderTexture();
        }

        // OnDisable may have released the texture, so it is reallocated before rendering.
        if (!_renderTex.IsCreated())
        {
            _renderTex.Create();
        }

        _renderCam.orthographicSize = cameraSize;
        // With a light, the camera first takes the light's forward direction, then tilts 30
        // degrees more on x and turns 90 on y with no roll. For example, local angles (50, 10, 5)
        // become (80, 100, 0).
        if (_dirLightGo)
        {
            _renderCam.transform.forward = _dirLightGo.transform.forward;
            _renderCam.transform.localEulerAngles = new Vector3(_renderCam.transform.localEulerAngles.x + 30.0f, _renderCam.transform.localEulerAngles.y + 90.0f, 0.0f);
        }
        else
        {
            _renderCam.transform.forward = -Vector3.up;
        }
        // Passing false keeps local values, so the offset, angles and scale below are measured
        // from the camera.
        _renderModel.SetParent(_renderCam.transform, false);
        _renderModel.localPosition = offset;
        _renderModel.localEulerAngles = angles;
        _renderModel.localScale = Vector3.one * modelScale;
        _renderModel.gameObject.name = gameObject.name + "_render_model";

        // The camera is checked for an existing probe child so repeated calls clone the scene
        // probe at most once.
        ReflectionProbe reflectionProbe = _renderCam.GetComponentInChildren<ReflectionProbe>();
        if (!reflectionProbe)
        {
            ReflectionProbe rp = UIModelScript.reflectionProbe;
            if (rp != null)
            {
                ReflectionProbe reflectionProbeClone = Instantiate(UIModelScript.reflectionProbe);

                reflectionProbeClone.transform.SetParent(_renderCam.transform, false);
                reflectionProbeClone.transform.localPosition = Vector3.zero;
            }
        }

        SimpleFramework.Util.SetAllLayer(_renderModel.gameObject, LayerMask.NameToLayer("UIModel"));
        SkinnedMeshRenderer[] smrs = _renderModel.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer smr in smrs)
        {
            // Bounds and skinning keep updating even when Unity would judge the mesh offscreen.
            smr.updateWhenOffscreen = true;
        }

        Animator[] animators = _renderModel.GetComponentsInChildren<Animator>();
        foreach (Animator animator in animators)
        {
            animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
        }
    }

    public void SetRenderModelByPath(string ab, string asset, Vector3 offset, Vector3 angles)
    {
        SetRenderModelByPath(ab, asset, offset, angles, 1.0f, null, 1.0f);
    }

    public void SetRenderModelByPath(string ab, string asset, Vector3 offset, Vector3 angles, float cameraSize)
    {
        SetRenderModelByPath(ab, asset, offset, angles, cameraSize, null, 1.0f);
    }

    public void SetRenderModelByPath(string ab, string asset, Vector3 offset, Vector3 angles, float cameraSize, LuaInterface.LuaFunction callback)
    {
        SetRenderModelByPath(ab, asset, offset, angles, cameraSize, callback, 1.0f);
    }

    public void SetRenderModelByPath(string ab, string asset, Vector3 offset, Vector3 angles, float cameraSize, LuaInterface.LuaFunction callback, float modelScale)
    {
        // When the object is inactive in the hierarchy the request is dropped: nothing is loaded
        // and the callback is never handed on.
        if (gameObject.activeInHierarchy)
            AppFacade.Instance.GetManager<SimpleFramework.Manager.PanelManager>("PanelManager").SetUIModelByPath(this, ab, asset, offset, angles, cameraSize, modelScale, callback);
    }

    /// <summary>
    /// Unlike OnDestroy, this keeps the camera for reuse and only deactivates it. The texture is
    /// destroyed so the next OnEnable or SetRenderModel builds a new one at the current rect size.
    /// </summary>
    public void Clear()
    {
        if (_renderCam != null)
        {
            _renderCam.targetTexture = null;
            _renderCam.gameObject.SetActive(false);
        }
        if (_renderModel != null && !_ifFromActor)
        {
            Destroy(_renderModel.gameObject);
            _renderModel = null;
        }

        if (_renderTex != null)
        {
            if (_renderTex.IsCreated())
            {
                _renderTex.Release();
            }
            Destroy(_renderTex);
            _renderTex = null;
        }
    }

    public void RotateModel(float x, float y, float z)
    {
        // Transform.Rotate works in local space by default, so these angles add to the model's
        // current rotation.
        if (_renderModel != null)
            _renderModel.Rotate(x, y, z);
    }

    /// <summary>
    /// Allocated lazily by CreateRenderTexture, released by OnDisable, and destroyed by Clear and
    /// OnDestroy.
    /// </summary>
    private RenderTexture _renderTex;
}
