/*
 * Places the child camera on the local z axis at the distance where its vertical field of view
 * exactly spans this RectTransform's height. This is done once, in Start.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UI3DCameraAdjust : MonoBehaviour
{
    private Camera uiCamera;
    private RectTransform rectTrans;

    void Start()
    {
        uiCamera = GetComponentInChildren<Camera>();
        rectTrans = GetComponent<RectTransform>();
        AdjustCameraPosition();
    }

    void Update()
    {

    }

    private void AdjustCameraPosition()
    {
        if (uiCamera == null)
            return;

        float fRad = Mathf.Deg2Rad * uiCamera.fieldOfView / 2;
        float fTan = Mathf.Tan(fRad);
        // Example: for a height of 1080 and a 60° field of view, tan 30° ≈ 0.577, giving a
        // distance ≈ 540 / 0.577 ≈ 935.
        float distance = rectTrans.rect.height / 2 / fTan;
        uiCamera.transform.localPosition = new Vector3(0, 0, -distance);
    }
}
