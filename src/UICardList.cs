/*
 * Scrolls a row of cards sideways: the selected card is centred and full size, while the others
 * shrink, fade and sit behind it according to their distance. A scroll position, _nowDeltaX, in
 * the same units as _posStep.x, drives everything. Dragging moves it, releasing snaps it to the
 * nearest card through the EndMoveTo coroutine, and MoveLeft and MoveRight step one index with
 * wraparound. Each index change calls Lua with the old and new index, and UpdateList repositions,
 * scales, fades and re-orders every card. Init must run before any movement, since it supplies the
 * cards, their count and the callback.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using LuaInterface;
using System.Collections.Generic;

public class UICardList : MonoBehaviour, IDragHandler, IEndDragHandler {

    public UIWidgetList _uiWidgeList;
    public Vector2 _posStep = new Vector2();
    public Vector2 _posStart = new Vector2();
	public float _scaleFactor = .2f;
	public float _normalScale = 1f;
	public float _moveSpeed = 3f;
	public Vector2 _centerPos = new Vector2(0, 0);
    public int _maxDisplayNum = 2;

	private List<GameObject> _widgeList;
	private Vector2 _tmpGetPos = Vector2.zero;
	private int _curSelectIdx = -1;
    private int _lastSelectIdx = -1;
	private int _nodeNum = 0;
	private RectTransform _rect;
	private Color _tmpColor = new Color(1f, 1f, 1f, 1f);
	private float _nowDeltaX;
    private LuaFunction _onCurIdxChangeFunc;

    public void SetPosStep(float x)
    {
        _posStep.x = x;
        _posStep.y = 0f;
    }

    public void Init(UIWidgetList uiWidgeList, LuaFunction onIdxChange)
	{
        _onCurIdxChangeFunc = onIdxChange;
		_uiWidgeList = uiWidgeList;
		_nodeNum = _uiWidgeList._activeItemNum;
		_widgeList = _uiWidgeList.WidgeList;
        _curSelectIdx = -1;
        _lastSelectIdx = -1;

        _rect = GetComponent<RectTransform>();
        _posStart = new Vector2(0, 0);
    }

    public void OnDrag(PointerEventData data)
	{
		// Stopping the snap coroutine keeps it from pulling against the finger.
		StopCoroutine("EndMoveTo");
		// Dragging right gives a positive delta, which lowers the scroll position, so the cards
		// follow the pointer.
		MoveToDeltaX(_nowDeltaX - data.delta.x * _moveSpeed);
	}

	public void OnEndDrag(PointerEventData data)
	{
		SetCurIdxByDeltaX(_nowDeltaX);
		float deltaX = GetDeltaXByIdx(_curSelectIdx);
        StopCoroutine("EndMoveTo");
        StartCoroutine("EndMoveTo", deltaX);
	}

	public IEnumerator EndMoveTo(float toMove)
	{
		// Each frame covers 30% of the remaining gap until it is within 5 units, then the position
		// lands exactly on the target.
		while (Mathf.Abs(_nowDeltaX - toMove) > 5.0f) 
		{
			_nowDeltaX = Mathf.Lerp(_nowDeltaX, toMove, .3f);
			MoveToDeltaX(_nowDeltaX);
			yield return 0;
		}
		_nowDeltaX = toMove;
		MoveToDeltaX(_nowDeltaX);
		yield return 0;
	}

	public void MoveLeft()
	{
		// Adding _nodeNum keeps the result non-negative. Example: with 5 cards at index 0, (0 - 1
		// + 5) % 5 = 4.
		int newIdx = (_curSelectIdx - 1 + _nodeNum) % _nodeNum;
		MoveToIdx (newIdx);
	}

    public void OnCurIdxChange(int idx)
    {
        _onCurIdxChangeFunc.Call(_curSelectIdx, idx);
    }

    public void MoveRight()
	{
		int newIdx = (_curSelectIdx + 1) % _nodeNum;
		MoveToIdx (newIdx);
	}

	public float GetScale(int idx)
	{
		float deltaX = GetDeltaXByIdx (idx);
		float dis = deltaX - _nowDeltaX;
		// Example: with a step of 200 and a card two steps away, relDis is 2, so the scale is 1 -
		// 2 × 0.2 = 0.6.
		float relDis = Mathf.Abs (dis / _posStep.x);
		return _normalScale - relDis * _scaleFactor;
	}

	public float GetDeltaXByIdx(int idx)
	{
		return idx * _posStep.x;
	}

    public void SetNowDeltaXByIdx(int idx)
    {
        _nowDeltaX = idx * _posStep.x;
    }

    public void SetCurIdxByDeltaX(float deltaX)
    {
        // Example: a deltaX of 290 with a step of 200 gives 1.45, which rounds to index 1. The
        // result is then clamped to 0 .. _nodeNum-1.
        int tempIdx = (int)(Mathf.Round(deltaX / _posStep.x));
        tempIdx = Mathf.Clamp(tempIdx, 0, _nodeNum - 1);

        if (_curSelectIdx != tempIdx)
            OnCurIdxChange(tempIdx);

        _curSelectIdx = tempIdx;
    }

    public float GetPositionX(int idx)
	{
		float deltaX = GetDeltaXByIdx (idx);
		float dis = deltaX - _nowDeltaX;
		// Cards on either side are pushed out by an extra _posStart.x beyond their raw distance. A
		// card exactly at the scroll position sits at 0. Init sets _posStart to zero.
		if (dis < 0)
			return dis - _posStart.x;
		else if (dis > 0)
			return dis + _posStart.x;
		return 0f;
	}

	public int GetSiblingIndex(int curSelectIdx, int idx)
	{
		int dis = Mathf.Abs (curSelectIdx - idx);
		return _nodeNum - dis;
	}

	public void UpdateList()
	{
		for (int i = 0; i < _nodeNum; i++) 
		{
			GameObject widge = _widgeList [i];

			float scale = GetScale (i);
			int siblingIdx = GetSiblingIndex (_curSelectIdx, i);
			RectTransform widgeRectTrans = widge.GetComponent<RectTransform> ();
			_tmpGetPos = widgeRectTrans.anchoredPosition;
			_tmpGetPos.x = GetPositionX (i);
			widgeRectTrans.anchoredPosition = _tmpGetPos;
			UnityEngine.UI.Image image = widge.GetComponentInChildren<UnityEngine.UI.Image> ();
			// Alpha is the scale cubed, so a scale of 0.6 gives 0.216.
			_tmpColor.a = scale * scale * scale;
			image.color = _tmpColor;
			widge.transform.localScale = new Vector3 (scale, scale, 1);

			// Cards left of the selection are moved last in ascending order, and cards right of it
			// are moved first in ascending order. Either way, nearer cards end up drawn over
			// farther ones, and the selected card is then put on top.
			if (i < _curSelectIdx)
				widge.transform.SetAsLastSibling ();
			else if (i > _curSelectIdx)
				widge.transform.SetAsFirstSibling ();
		}
        _widgeList[_curSelectIdx].transform.SetAsLastSibling();
    }

	public void SetCurIdx(int idx)
	{
		if (_curSelectIdx != idx)
			OnCurIdxChange (idx);
		_curSelectIdx = idx;
		SetNowDeltaXByIdx (idx);
	}

    /// <summary>
    /// This overload derives the index from the position but keeps the exact position, without
    /// snapping, which lets the cards move smoothly during a drag.
    /// </summary>
    public void SetCurIdx(float deltaX)
    {
        SetCurIdxByDeltaX(deltaX);
        _nowDeltaX = deltaX;
    }

    public void MoveToIdx(int idx)
	{
		// When the index is unchanged, there is no callback and no redraw.
		if (_curSelectIdx == idx)
			return;
		
		SetCurIdx (idx);
		UpdateList ();
	}

	public void MoveToDeltaX(float deltaX)
	{
		// The position is clamped between the first card (0) and the last card ((_nodeNum-1) ×
		// step).
		deltaX = Mathf.Clamp(deltaX, 0, (_nodeNum - 1) * _posStep.x);
		SetCurIdx (deltaX);
		UpdateList ();
	}
}
