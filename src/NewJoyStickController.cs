/*
 * Turns drag gestures into a direction indicator and a heading angle sent to Lua. Each drag event
 * moves the indicator to the pointer, smooths the movement direction, converts it to a Z rotation
 * in degrees and calls JoyStickPanel.OnMove. Update repeats the last angle every frame while
 * dragging, and ending the drag hides the indicator and calls JoyStickPanel.OnMoveEnd.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class NewJoyStickController : MonoBehaviour,IBeginDragHandler,IDragHandler,IEndDragHandler
{
	public GameObject dirObject;
	public RectTransform dirTransform;
	private bool dirObjectIsShow = false;
	private Vector3 dirRotation = new Vector3(0,0,0);
	private Vector2 lastPoint = new Vector2(0,0);
	/// <summary>
	/// Normalized smoothed direction; zero means no direction has been recorded yet.
	/// </summary>
	private Vector2 lastDelta = Vector2.zero;
	private float lastRotation = 0;
	void Start()
	{
		dirObject.SetActive (false);
		// Replaces any inspector-assigned value with the indicator's own RectTransform.
		dirTransform = dirObject.GetComponent<RectTransform> ();
	}

	#region IBeginDragHandler implementation
	public void OnBeginDrag (PointerEventData eventData)
	{
	}
	#endregion

	#region IDragHandler implementation
	/// <summary>
	/// Static, so the lookup is cached once and shared by every instance.
	/// </summary>
	static LuaInterface.LuaFunction luaFunctionMove = null;
	public void OnDrag (PointerEventData eventData)
	{
		if (dirObjectIsShow==false) {
			dirObjectIsShow = true;
			dirObject.SetActive (true);
		}
		Debug.LogError ("x="+dirObject.transform.lossyScale.x+",y="+eventData.position.y);
		dirObject.transform.position = eventData.position;
		Vector3 worldPos;
		RectTransformUtility.ScreenPointToWorldPointInRectangle (dirTransform,eventData.position,eventData.pressEventCamera,out worldPos);
		// The world point on the indicator's plane overrides the raw screen position set above.
		dirObject.transform.position = worldPos;
		// lastPoint is not reset when a drag ends, so a new drag's first delta is measured from
		// the previous drag's last point.
		Vector2 delta = eventData.position - lastPoint;
		delta.Normalize ();
		lastPoint = eventData.position;
		//平衡抖动
		if (lastDelta != Vector2.zero) {
			// Summing with the previous direction damps jitter, e.g. previous (1,0) plus new (0,1)
			// gives (1,1), which maps to 45 degrees.
			delta = delta + lastDelta;
			lastDelta = delta.normalized;
		} else {
			lastDelta = delta;
		}
		float rotateZ = 0;
		// The branches map the direction to an angle in (-180, 180]; for example, (-1,1) gives
		// atan(1) = 45, plus 90 = 135.
		if (delta.x>0 && delta.y>0) {
			//右上角
			float tan = delta.y / delta.x;
			float atan = Mathf.Atan(tan);
			//转化为角度
			rotateZ = atan*Mathf.Rad2Deg;
		}else if(delta.x==0 && delta.y>0)
		{
			rotateZ = 90;
		}else if(delta.x<0 && delta.y>0)
		{
			float tan = -delta.x / delta.y;
			float atan = Mathf.Atan(tan);
			rotateZ = atan*Mathf.Rad2Deg+90;
		}else if(delta.x<0 && delta.y==0)
		{
			rotateZ = 180;
		}else if(delta.x<0 && delta.y<0)
		{
			float tan = delta.x/delta.y;
			float atan = Mathf.Atan (tan);
			//左下角
			rotateZ = -90-atan*Mathf.Rad2Deg;
		}else if(delta.x==0 && delta.y<0)
		{
			rotateZ = -90;
		}else if(delta.x>0 && delta.y<0)
		{
			//右下角
			float tan = delta.y/delta.x;
			float atan = Mathf.Atan(tan);
			rotateZ = atan*Mathf.Rad2Deg;
		}else {
			// A zero delta falls through every branch and maps to 0.
			rotateZ = 0;
		}
		dirRotation.z = rotateZ;
		dirObject.transform.localEulerAngles = dirRotation;
		if (luaFunctionMove == null) {
			luaFunctionMove = LuaScriptMgr.Instance.GetLuaFunction ("JoyStickPanel.OnMove");
		}
		if (luaFunctionMove != null) {
			luaFunctionMove.Call (rotateZ);
		}
		lastRotation = rotateZ;
	}

	void Update()
	{
		if (dirObjectIsShow) {
			luaFunctionMove.Call (lastRotation);
		}
	}
	#endregion

	#region IEndDragHandler implementation
	static LuaInterface.LuaFunction luaFunctionMoveEnd;
	public void OnEndDrag (PointerEventData eventData)
	{
		dirObject.SetActive (false);
		dirObjectIsShow = false;
		if (luaFunctionMoveEnd == null) {
			luaFunctionMoveEnd = LuaScriptMgr.Instance.GetLuaFunction ("JoyStickPanel.OnMoveEnd");
		}
		if (luaFunctionMoveEnd != null) {
			luaFunctionMoveEnd.Call ();
		}
	}
	#endregion
}
