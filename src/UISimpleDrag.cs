/*
 * Owns one Lua function at a time: setting a new one disposes the old one, and destroying the
 * object disposes the last one.
 */
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>Hands each drag step to a Lua callback as (gameObject, dx, dy, param).</summary>
public class UISimpleDrag : MonoBehaviour, IDragHandler
{
    LuaFunction m_Callback;
    object m_Param;

    public void SetDragCallback(LuaFunction callback) { SetDragCallback(callback, null); }

    public void SetDragCallback(LuaFunction callback, object param)
    {
        // Setting the same function again skips Dispose, which would otherwise free the one just
        // kept.
        if (m_Callback != null && m_Callback != callback) m_Callback.Dispose();
        m_Callback = callback;
        m_Param = param;
    }

    public void OnDrag(PointerEventData eventData)
    {
        // dx and dy are the pointer's screen movement since the previous event.
        if (m_Callback != null) m_Callback.Call(gameObject, eventData.delta.x, eventData.delta.y, m_Param);
    }

    void OnDestroy()
    {
        if (m_Callback != null) m_Callback.Dispose();
        m_Callback = null;
    }
}
