/*
 * Moves layer 22 off the attached camera onto a new child camera that copies its settings, starts
 * disabled, and once enabled draws that layer over the main view.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

public class EffectCamera : MonoBehaviour {

    public GameObject goCamera;
    public Camera cameraInstance;
    public bool isInitialized;

    void Start() {
        // Initialize expects a Camera on this same GameObject to copy from.
        Initialize();
        this.cameraInstance.enabled = false;
    }

    void Update() {
    }

    private void Initialize() {
        if (this.isInitialized) 
            { return; }

        this.goCamera = new GameObject("RenderEffectCamera");
        this.cameraInstance = this.goCamera.AddComponent<Camera>();
        Camera cameraMain = this.transform.GetComponent<Camera>();
        this.cameraInstance.CopyFrom(cameraMain);
        // Clearing only depth keeps the main camera's image, and depth + 1 renders this camera
        // after it.
        this.cameraInstance.clearFlags = CameraClearFlags.Depth;
        this.cameraInstance.depth += 1;
        this.cameraInstance.cullingMask = 1 << 22;
        this.cameraInstance.renderingPath = RenderingPath.UsePlayerSettings;
        this.goCamera.transform.parent = cameraMain.transform;
        // Drops layer 22 from the main camera so those objects are drawn only by the child camera.
        cameraMain.cullingMask &= ~(1 << 22);   
        this.isInitialized = true;
    }

}
