using System;
using EnhancedUI.EnhancedScroller;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The delegate of an EnhancedScroller, answered by Lua: the number of cells and each cell's size
/// come from the script's functions (or the defaults set here), and each view is the one the
/// script's get-cell-view function returns, or one made from CellViewPrefab, handed to the show
/// callback to fill. Every call gets the script's param first; the script's functions are called
/// as get_num(param), get_size(param, dataIndex), get_view(param, scroller, dataIndex, cellIndex)
/// and show(param, view, dataIndex); the visibility callback as (view, dataIndex, active).
/// </summary>
public class UIScrollViewExtend : MonoBehaviour, IEnhancedScrollerDelegate
{
    public ScrollRect scrollRect;
    public EnhancedScroller enhancedScroller;
    public UIEnhancedScrollerCellViewEx CellViewPrefab;

    int m_DefaultCellCount;
    float m_DefaultCellSize = 100f;
    LuaFunction m_GetNum, m_GetSize, m_GetView, m_Show, m_Visibility;
    object m_Param;

    EnhancedScroller Scroller
    {
        get
        {
            if (enhancedScroller == null) enhancedScroller = GetComponent<EnhancedScroller>();
            if (scrollRect == null) scrollRect = enhancedScroller.ScrollRect;
            enhancedScroller.Delegate = this;
            return enhancedScroller;
        }
    }

    public void SetDefaultCellCount(int cell_count) { m_DefaultCellCount = cell_count; }

    public void SetDefaultCellSize(float cell_size) { m_DefaultCellSize = cell_size; }

    public void SetVisibilityChangedCallBack(LuaFunction func)
    {
        m_Visibility = func;
        Scroller.cellViewVisibilityChanged = func == null ? null : (CellViewVisibilityChangedDelegate)(v => m_Visibility.Call(v, v.dataIndex, v.active));
    }

    public void SetLuaCallBack(LuaFunction get_num_func, LuaFunction get_cell_view_size_func, LuaFunction get_cell_view_func, LuaFunction _lua_show_callback, object param)
    {
        m_GetNum = get_num_func;
        m_GetSize = get_cell_view_size_func;
        m_GetView = get_cell_view_func;
        m_Show = _lua_show_callback;
        m_Param = param;
    }

    public void ReloadData(float scroller_pos) { Scroller.ReloadData(scroller_pos); }

    public void RefreshActiveCellViews() { Scroller.RefreshActiveCellViews(); }

    /// <summary>Scrolls to the data index, tweened linearly over scrollTime, then calls func.</summary>
    public void JumpToDataIndex(int dataIndex, float scrollerOffset, float cellOffset, bool useSpacing, float scrollTime, LuaFunction func)
    {
        Scroller.JumpToDataIndex(dataIndex, scrollerOffset, cellOffset, useSpacing, EnhancedScroller.TweenType.linear, scrollTime,
            () => { if (func != null) { func.Call(); func.Dispose(); } });
    }

    /// <summary>Lets go of every Lua function and value this list holds.</summary>
    public void ClearAllLuaDatas()
    {
        LuaFunction[] all = { m_GetNum, m_GetSize, m_GetView, m_Show, m_Visibility };
        foreach (LuaFunction f in all) if (f != null) f.Dispose();
        m_GetNum = m_GetSize = m_GetView = m_Show = m_Visibility = null;
        m_Param = null;
        if (enhancedScroller != null) enhancedScroller.cellViewVisibilityChanged = null;
    }

    static object First(object[] r) { return r != null && r.Length > 0 ? r[0] : null; }

    public int GetNumberOfCells(EnhancedScroller s)
    {
        return m_GetNum != null ? Convert.ToInt32(First(m_GetNum.Call(m_Param))) : m_DefaultCellCount;
    }

    public float GetCellViewSize(EnhancedScroller s, int i)
    {
        return m_GetSize != null ? Convert.ToSingle(First(m_GetSize.Call(m_Param, i))) : m_DefaultCellSize;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller s, int i, int index)
    {
        EnhancedScrollerCellView view = m_GetView != null ? First(m_GetView.Call(m_Param, s, i, index)) as EnhancedScrollerCellView : null;
        if (view == null) view = s.GetCellView(CellViewPrefab);
        UIEnhancedScrollerCellViewEx ex = view as UIEnhancedScrollerCellViewEx;
        if (ex != null) ex.lua_Param = m_Param;
        if (m_Show != null) m_Show.Call(m_Param, view, i);
        return view;
    }

    void OnDestroy() { ClearAllLuaDatas(); }
}
