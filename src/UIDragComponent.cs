using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Drag and drop between UI slots. Dragging makes an icon of this object's image that follows the
/// pointer (on the canvas, or with dragOnSurfaces on the slot under the pointer; with keepSize at
/// this object's size). Passing over another UIDragComponent raises enter and leave; Lua callbacks
/// get (gameObject, param) on begin, (gameObject, x, y, param) on move, and (gameObject, target
/// gameObject or nil, param) on enter, leave and end. dragType and dragIndex tell the scripts what
/// kind of slot and which one it is.
/// </summary>
public class UIDragComponent : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public bool dragOnSurfaces;
    public int dragType;
    public int dragIndex;
    public bool keepSize = true;

    LuaFunction m_OnBegin, m_OnEnd, m_OnMove, m_OnEnter, m_OnLeave;
    object m_Param;
    GameObject m_Icon;
    UIDragComponent m_Over;

    static void Replace(ref LuaFunction slot, LuaFunction func)
    {
        if (slot != null && slot != func) slot.Dispose();
        slot = func;
    }

    public void SetDragBeginCallback(LuaFunction func) { Replace(ref m_OnBegin, func); }
    public void SetDragEndCallback(LuaFunction func) { Replace(ref m_OnEnd, func); }
    public void SetDragMoveCallback(LuaFunction func) { Replace(ref m_OnMove, func); }
    public void SetDragEnterCallback(LuaFunction func) { Replace(ref m_OnEnter, func); }
    public void SetDragLeaveCallback(LuaFunction func) { Replace(ref m_OnLeave, func); }
    public void SetDragCallBackParam(object param) { m_Param = param; }

    public void OnBeginDrag(PointerEventData eventData)
    {
        Canvas canvas = GetComponentInParent<Canvas>();
        m_Icon = new GameObject("DragIcon", typeof(RectTransform));
        m_Icon.transform.SetParent(canvas != null ? canvas.rootCanvas.transform : transform.parent, false);
        Image icon = m_Icon.AddComponent<Image>();
        Image source = GetComponent<Image>();
        if (source != null) icon.sprite = source.sprite;
        icon.raycastTarget = false;
        if (keepSize) ((RectTransform)m_Icon.transform).sizeDelta = ((RectTransform)transform).rect.size;
        MoveIcon(eventData);
        if (m_OnBegin != null) m_OnBegin.Call(gameObject, m_Param);
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (m_Icon == null) return;
        UIDragComponent over = TargetAt(eventData.position);
        if (over != m_Over)
        {
            if (m_Over != null && m_OnLeave != null) m_OnLeave.Call(gameObject, m_Over.gameObject, m_Param);
            m_Over = over;
            if (over != null && m_OnEnter != null) m_OnEnter.Call(gameObject, over.gameObject, m_Param);
        }
        MoveIcon(eventData);
        if (m_OnMove != null) m_OnMove.Call(gameObject, eventData.position.x, eventData.position.y, m_Param);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        UIDragComponent target = TargetAt(eventData.position);
        m_Over = null;
        if (m_Icon != null) Destroy(m_Icon);
        m_Icon = null;
        if (m_OnEnd != null) m_OnEnd.Call(gameObject, target != null ? target.gameObject : null, m_Param);
    }

    void MoveIcon(PointerEventData eventData)
    {
        if (dragOnSurfaces && m_Over != null) m_Icon.transform.SetParent(m_Over.transform, true);
        m_Icon.transform.position = eventData.position;
    }

    /// <summary>The other active drag slot whose rect holds the screen point, if any.</summary>
    UIDragComponent TargetAt(Vector2 point)
    {
        Vector3[] corners = new Vector3[4];
        foreach (UIDragComponent c in FindObjectsOfType<UIDragComponent>())
        {
            if (c == this || !c.isActiveAndEnabled) continue;
            ((RectTransform)c.transform).GetWorldCorners(corners);
            if (point.x >= corners[0].x && point.x <= corners[2].x && point.y >= corners[0].y && point.y <= corners[2].y) return c;
        }
        return null;
    }

    public void OnDestroy()
    {
        if (m_Icon != null) Destroy(m_Icon);
        LuaFunction[] all = { m_OnBegin, m_OnEnd, m_OnMove, m_OnEnter, m_OnLeave };
        foreach (LuaFunction f in all) if (f != null) f.Dispose();
        m_OnBegin = m_OnEnd = m_OnMove = m_OnEnter = m_OnLeave = null;
    }
}
