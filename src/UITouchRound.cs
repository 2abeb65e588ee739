using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A dial: dragging turns roundTrans about its z axis by Sensitivity degrees a pixel; with
/// bAutoRounding it turns by itself at AngularSpeed degrees a second while untouched. A tap calls
/// the Lua click callback as (gameObject, param). Nothing responds while Interactable is false.
/// </summary>
public class UITouchRound : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler, IDragHandler
{
    public bool Interactable = true;
    public float Sensitivity = 0.5f;
    public Transform roundTrans;
    public bool bAutoRounding;
    public float AngularSpeed = 30f;

    LuaFunction m_OnClick;
    object m_Param;
    bool m_Touching;

    public void SetOnClickCallBack(LuaFunction callback, object param)
    {
        if (m_OnClick != null && m_OnClick != callback) m_OnClick.Dispose();
        m_OnClick = callback;
        m_Param = param;
    }

    Transform Round { get { return roundTrans != null ? roundTrans : transform; } }

    public void OnPointerDown(PointerEventData eventData) { if (Interactable) m_Touching = true; }

    public void OnPointerUp(PointerEventData eventData) { m_Touching = false; }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (Interactable && m_OnClick != null) m_OnClick.Call(gameObject, m_Param);
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (!Interactable) return;
        Round.Rotate(0f, 0f, eventData.delta.x * Sensitivity);
    }

    void Update()
    {
        if (bAutoRounding && !m_Touching) Round.Rotate(0f, 0f, AngularSpeed * Time.deltaTime);
    }

    void OnDestroy()
    {
        if (m_OnClick != null) m_OnClick.Dispose();
        m_OnClick = null;
    }
}
