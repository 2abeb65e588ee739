/*
 * Lays out a single row or column of cell transforms under a ScrollRect content and sizes that
 * content from the cell count, cell size and spacing. InitTrans must run first because it caches
 * the RectTransform and ScrollRect components every later call reads. InitCellCfg and IsHorizontal
 * should be set before AddCell, since AddCell and RemoveCell recompute the content size each time.
 * MoveToIdx tweens the content's anchored position to bring a cell into view.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ScrollViewExnten : MonoBehaviour
{
    #region 组件变量

    private Transform _scrollTrans;
    private RectTransform _scrollRectTrans;
    private ScrollRect _scrollRectCom;

    private Transform _contentTrans;
    private RectTransform _contentRectTrans;

    #endregion

    #region 类成员变量

    private Vector2 _contentSize;
    private Vector2 _cellSize;
    private Vector2 _cellSpace;

    // 结构内容的容器
    private List<Transform> _cellList = new List<Transform>();

    private bool _isHorizontal = true;

    #endregion

    #region 类属性相关

    public Transform ScrollTrans
    {
        get => _scrollTrans;
        // Caches the RectTransform and ScrollRect of the new value, so ScrollSize and
        // ScrollRectCom depend on this being assigned first.
        set
        {
            _scrollTrans = value;
            _scrollRectTrans = _scrollTrans.GetComponent<RectTransform>();
            _scrollRectCom = _scrollTrans.GetComponent<ScrollRect>();
        }
    }

    public RectTransform ScrollRectTrans => _scrollRectTrans;

    public ScrollRect ScrollRectCom => _scrollRectCom;

    public Vector2 ScrollSize => _scrollRectTrans.rect.size;


    public Transform ContentTrans
    {
        get => _contentTrans;
        set
        {
            _contentTrans = value;
            _contentRectTrans = _contentTrans.GetComponent<RectTransform>();
        }
    }

    public RectTransform ContentRectTrans => _contentRectTrans;

    /// <summary>
    /// Written by ResizeContentRect and read by GetIdxPos for clamping.
    /// </summary>
    public Vector2 ContentSize
    {
        get => _contentSize;
        set => _contentSize = value;
    }
    public Vector2 CellSize
    {
        get => _cellSize;
        set => _cellSize = value;
    }
    public Vector2 CellSpace
    {
        get => _cellSpace;
        set => _cellSpace = value;
    }
    public int CellNum => _cellList.Count;
    public bool IsHorizontal
    {
        get => _isHorizontal;
        set => _isHorizontal = value;
    }

    #endregion

    public void InitTrans(Transform scrollTrans, Transform contentTrans)
    {
        ScrollTrans = scrollTrans;
        ContentTrans = contentTrans;
    }

    public void InitCellCfg(Vector2 cellSize, Vector2 cellSpace)
    {
        CellSize = cellSize;
        CellSpace = cellSpace;
    }

    // 重置contentRect的大小
    public void ResizeContentRect()
    {
        // Counts n cells plus n-1 gaps; for example, 3 cells of (100,50) with spacing (10,0) give
        // an x of 300+20=320, so a horizontal content becomes (320,50).
        Vector2 offset = CellNum * CellSize + (CellNum - 1) * CellSpace;
        if (IsHorizontal)
        {
            ContentSize = new Vector2(offset.x, CellSize.y);
        }
        else
        {
            ContentSize = new Vector2(CellSize.x, offset.y);
        }
        Resize(ContentSize);
    }

    // 根据offset重置content大小
    public void Resize(Vector2 offset) 
    {
        // Only the scrolling axis is applied to the RectTransform; the cross-axis value stored in
        // ContentSize is ignored here.
        if (IsHorizontal)
        {
            ContentRectTrans.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, offset.x);
        }
        else
        {
            ContentRectTrans.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, offset.y);
        }
    }

    // 设置anchor和pivot
    public void InitContentAnchorAndPivot()
    {
        Vector2 vec = default;
        // Horizontal pins the content to the left-middle and vertical to the top-left, so
        // anchoredPosition offsets grow from the start edge.
        if (IsHorizontal)
        {
            vec = new Vector2(0, 0.5f);
        }
        else
        {
            vec = new Vector2(0, 1);
        }
        ContentRectTrans.anchorMax = vec;
        ContentRectTrans.anchorMin = vec;
        ContentRectTrans.pivot = vec;
    }

    public void MoveOffset(Vector2 offset)
    {

    }

    void Update()
    {
    }

    // 检查idx是否合法 [0, n-1]
    public bool CheckIdxIsValid(int idx)
    {
        if (idx < 0 || idx >= CellNum)
        {
            return false;
        }
        return true;
    }

    // 计算idx位置的偏移
    public Vector2 GetIdxPos(int idx)
    {
        Vector2 pos = new Vector2(0, 0);
        if (IsHorizontal)
        {
            // Clamps so the last cell ends at the viewport's far edge; for example, a content of
            // 320, a viewport of 200 and a stride of 110 give idx 2 → -min(120,220) = -120.
            pos.x = -Mathf.Min(ContentSize.x - ScrollSize.x, idx * (CellSize.x + CellSpace.x));
        }
        else
        {
            pos.y = -Mathf.Min(ContentSize.y - ScrollSize.y, idx * (CellSize.y + CellSpace.y));
        }
        return pos;
    }

    // 跳转到指定idx位置
    public void MoveToIdx(int idx)
    {
        if (!CheckIdxIsValid(idx))
        {
            return;
        }

        // The vertical case has no branch, so the call does nothing for vertical lists.
        if (IsHorizontal)
        {
            var width = ContentRectTrans.parent.GetComponent<RectTransform>().rect.width;
            // Spreads indices linearly from 0 to (parent width − content width); for example, a
            // width of 200, a content of 320 and 3 cells give -60 per index, so idx 2 maps to
            // -120.
            var offset = CellNum > 1 ? (width - ContentRectTrans.rect.width) / (CellNum - 1) * idx : 0f;
            var vec = new Vector2(offset, ContentRectTrans.anchoredPosition.y);

            DoTweenHelper.DoRectAnchoredPosition(ContentRectTrans, vec, 0.5f);
        }
    }

    // 这个cell是否在容器中
    public bool CheckIsInCellList(Transform trans)
    {
        if (_cellList.Contains(trans))
        {
            return true;
        }
        return false;
    }

    // 添加一个cell到容器中
    public void AddCell(Transform trans)
    {
        // Duplicates are logged and ignored, leaving the size unchanged.
        if (CheckIsInCellList(trans))
        {
            Debug.LogError($"AddCell Fail trans {trans.name} has exist", trans);
            return;
        }

        _cellList.Add(trans);
        trans.parent = ContentTrans;

        ResizeContentRect();
    }

    public void RemoveCell(Transform trans)
    {
        if (!CheckIsInCellList(trans))
        {
            Debug.LogError($"RemoveCell: trans {trans.name} is not in cellList", trans);
            return;
        }

        _cellList.Remove(trans);
        // The cell is detached and the content resized before destruction; after this call the
        // passed transform is destroyed.
        trans.parent = null;
        ResizeContentRect();
        DestroyImmediate(trans.gameObject);
    }

}
