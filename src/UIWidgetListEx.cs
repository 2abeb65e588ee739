using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A grid list of maxItemNum items that makes only those in view. It sits on a ScrollRect whose
/// content's first child is the item template (content and template pivoted at their top-left);
/// items go left to right, as many columns as fit the viewport, then top to bottom. As the list
/// scrolls, items leaving the view are reused for those entering it, and the Lua callback fills
/// each one as (item, index, param), index from 0.
/// </summary>
public class UIWidgetListEx : MonoBehaviour
{
    public int maxItemNum;

    ScrollRect m_Scroll;
    RectTransform m_Template;
    LuaFunction m_Callback;
    object m_Param;
    readonly Dictionary<int, RectTransform> m_Shown = new Dictionary<int, RectTransform>();
    readonly Stack<RectTransform> m_Free = new Stack<RectTransform>();

    void Init()
    {
        if (m_Scroll != null) return;
        m_Scroll = GetComponent<ScrollRect>();
        m_Template = (RectTransform)m_Scroll.content.GetChild(0);
        m_Template.gameObject.SetActive(false);
        m_Scroll.onValueChanged.AddListener(pos => Refresh(false));
    }

    Vector2 Cell { get { return m_Template.rect.size; } }

    public int GetColNum()
    {
        Init();
        return Mathf.Max(1, Mathf.FloorToInt(m_Scroll.viewport.rect.width / Cell.x));
    }

    public int GetRowNum()
    {
        int cols = GetColNum();
        return (maxItemNum + cols - 1) / cols;
    }

    public void SetMaxItemNum(int itemNum) { SetMaxItemNum(itemNum, m_Callback, m_Param); }

    public void SetMaxItemNum(int itemNum, LuaFunction callback) { SetMaxItemNum(itemNum, callback, null); }

    public void SetMaxItemNum(int itemNum, LuaFunction callback, object param)
    {
        Init();
        if (m_Callback != null && m_Callback != callback) m_Callback.Dispose();
        m_Callback = callback;
        m_Param = param;
        maxItemNum = itemNum;
        RectTransform content = m_Scroll.content;
        content.sizeDelta = new Vector2(content.sizeDelta.x, GetRowNum() * Cell.y);
        Refresh(true);
    }

    public void ForceUpdateItem(int index)
    {
        RectTransform item;
        if (m_Shown.TryGetValue(index, out item)) Fill(item, index);
    }

    /// <summary>Scrolls back to the top.</summary>
    public void ResetPosition()
    {
        Init();
        m_Scroll.content.anchoredPosition = new Vector2(m_Scroll.content.anchoredPosition.x, 0f);
        Refresh(false);
    }

    void Refresh(bool refill)
    {
        int cols = GetColNum();
        float h = Cell.y, top = m_Scroll.content.anchoredPosition.y;
        int first = Mathf.Max(0, Mathf.FloorToInt(top / h)) * cols;
        int end = Mathf.Min(maxItemNum, (Mathf.CeilToInt((top + m_Scroll.viewport.rect.height) / h)) * cols);
        foreach (int i in new List<int>(m_Shown.Keys))
        {
            if (i >= first && i < end) continue;
            m_Shown[i].gameObject.SetActive(false);
            m_Free.Push(m_Shown[i]);
            m_Shown.Remove(i);
        }
        for (int i = first; i < end; i++)
        {
            RectTransform item;
            bool isNew = !m_Shown.TryGetValue(i, out item);
            if (isNew)
            {
                item = m_Free.Count > 0 ? m_Free.Pop() : Instantiate(m_Template, m_Scroll.content);
                item.localPosition = new Vector3(i % cols * Cell.x, -(i / cols) * h, 0f);
                item.gameObject.SetActive(true);
                m_Shown[i] = item;
            }
            if (isNew || refill) Fill(item, i);
        }
    }

    void Fill(RectTransform item, int index)
    {
        if (m_Callback != null) m_Callback.Call(item.gameObject, index, m_Param);
    }

    void OnDestroy()
    {
        if (m_Callback != null) m_Callback.Dispose();
        m_Callback = null;
    }
}
