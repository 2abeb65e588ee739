using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A head-up display (name plate, blood bar) that follows a 3D target: each frame it takes the
/// target's position plus an offset, and, as asked, its rotation and scale; with CheckVisible it
/// hides while the target is outside GameCamera's view.
/// </summary>
public class HudBase : UIBehaviour
{
    public bool SyncPosition = true;
    public bool SyncRotation;
    public bool SyncScale;
    public bool CheckVisible;
    public Canvas m_Canvas;
    public CanvasGroup m_CanvasGroup;
    /// <summary>Whatever the script that made this HUD wants to keep with it.</summary>
    public object Tag;
    public Camera GameCamera;

    /// <summary>The controller that made this HUD, if one did.</summary>
    internal HudController Controller;
    Transform m_Target;
    Vector3 m_Offset;
    Quaternion m_Rotation = Quaternion.identity;
    Vector3 m_Scale = Vector3.one;
    float m_BindScale = 1f;

    public void Bind(Transform target, Vector3 offset, Quaternion rotation, Vector3 scale)
    {
        m_Rotation = rotation;
        m_Scale = scale;
        SetBindInfo(target, offset);
    }

    public void SetBindScale(float scale)
    {
        m_BindScale = scale;
        Follow();
    }

    public void SetBindInfo(Transform target, Vector3 offset)
    {
        m_Target = target;
        m_Offset = offset;
        Follow();
    }

    /// <summary>Unbinds and hands the HUD back to its controller, or destroys it if it has none.</summary>
    public void RemoveSelf()
    {
        m_Target = null;
        Tag = null;
        if (Controller != null) Controller.RemoveStruct(this);
        else Destroy(gameObject);
    }

    void LateUpdate() { Follow(); }

    void Follow()
    {
        if (m_Target == null) return;
        if (SyncPosition) transform.position = m_Target.position + m_Offset;
        if (SyncRotation) transform.rotation = m_Target.rotation * m_Rotation;
        transform.localScale = (SyncScale ? Vector3.Scale(m_Target.lossyScale, m_Scale) : m_Scale) * m_BindScale;
        if (CheckVisible && GameCamera != null)
        {
            Vector3 v = GameCamera.WorldToViewportPoint(m_Target.position + m_Offset);
            bool visible = v.z > 0f && v.x >= 0f && v.x <= 1f && v.y >= 0f && v.y <= 1f;
            if (m_Canvas != null) m_Canvas.enabled = visible;
            if (m_CanvasGroup != null) m_CanvasGroup.alpha = visible ? 1f : 0f;
        }
    }
}
