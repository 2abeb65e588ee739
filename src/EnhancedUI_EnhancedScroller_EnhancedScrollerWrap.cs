/*
 * Exposes the EnhancedScroller component to Lua by registering a library of static callbacks with
 * LuaScriptMgr. Register builds two tables: method entries that Lua calls with the scroller as
 * first argument, and field entries whose getter and setter run when Lua reads or writes a member.
 * Every getter and setter first goes through GetScroller, which takes the target from stack index
 * 1 and raises a Lua error if it is absent. Getters then push one value and return 1, while
 * setters read the new value from stack index 3 and return 0. Event setters accept either a C#
 * delegate or a plain Lua function, and wrap a Lua function in a closure that forwards each
 * event's arguments back into Lua.
 */
using System;
using UnityEngine;
using LuaInterface;
using EnhancedUI.EnhancedScroller;

/// <summary>
/// Holds only static callbacks and one cached type and keeps no per-scroller state, so every call
/// reads its target fresh from the Lua stack.
/// </summary>
public class EnhancedUI_EnhancedScroller_EnhancedScrollerWrap
{
	/// <summary>
	/// Returned unchanged by GetClassType each time Lua asks for the scroller's type.
	/// </summary>
	private static Type classType = typeof(EnhancedScroller);

	/// <summary>
	/// Must run against a Lua state before any script uses the scroller library. Each string given
	/// here is the key Lua uses, and each key maps to one of the static callbacks below.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Entries Lua calls as functions. "New" points at a stub that always raises an error.
		// "__eq" installs Lua_Eq as the equality metamethod, so == on two scroller references
		// compares the underlying Unity objects rather than the Lua wrappers.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetCellView", GetCellView),
			new LuaMethod("ReloadData", ReloadData),
			new LuaMethod("RefreshActiveCellViews", RefreshActiveCellViews),
			new LuaMethod("ClearAll", ClearAll),
			new LuaMethod("ClearActive", ClearActive),
			new LuaMethod("ClearRecycled", ClearRecycled),
			new LuaMethod("ToggleLoop", ToggleLoop),
			new LuaMethod("JumpToDataIndex", JumpToDataIndex),
			new LuaMethod("Snap", Snap),
			new LuaMethod("GetScrollPositionForCellViewIndex", GetScrollPositionForCellViewIndex),
			new LuaMethod("GetScrollPositionForDataIndex", GetScrollPositionForDataIndex),
			new LuaMethod("GetCellViewIndexAtPosition", GetCellViewIndexAtPosition),
			new LuaMethod("New", _CreateEnhancedUI_EnhancedScroller_EnhancedScroller),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Entries Lua reads and writes as members. A null setter leaves no callback for
		// assignment, so ScrollSize, NormalizedScrollPosition, IsScrolling, IsTweening, the four
		// start and end index members, NumberOfCells, ScrollRect and ScrollRectSize are read-only
		// from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("scrollDirection", get_scrollDirection, set_scrollDirection),
			new LuaField("spacing", get_spacing, set_spacing),
			new LuaField("padding", get_padding, set_padding),
			new LuaField("snapping", get_snapping, set_snapping),
			new LuaField("snapVelocityThreshold", get_snapVelocityThreshold, set_snapVelocityThreshold),
			new LuaField("snapWatchOffset", get_snapWatchOffset, set_snapWatchOffset),
			new LuaField("snapJumpToOffset", get_snapJumpToOffset, set_snapJumpToOffset),
			new LuaField("snapCellCenterOffset", get_snapCellCenterOffset, set_snapCellCenterOffset),
			new LuaField("snapUseCellSpacing", get_snapUseCellSpacing, set_snapUseCellSpacing),
			new LuaField("snapTweenType", get_snapTweenType, set_snapTweenType),
			new LuaField("snapTweenTime", get_snapTweenTime, set_snapTweenTime),
			new LuaField("cellViewVisibilityChanged", get_cellViewVisibilityChanged, set_cellViewVisibilityChanged),
			new LuaField("cellViewWillRecycle", get_cellViewWillRecycle, set_cellViewWillRecycle),
			new LuaField("scrollerScrolled", get_scrollerScrolled, set_scrollerScrolled),
			new LuaField("scrollerSnapped", get_scrollerSnapped, set_scrollerSnapped),
			new LuaField("scrollerScrollingChanged", get_scrollerScrollingChanged, set_scrollerScrollingChanged),
			new LuaField("scrollerTweeningChanged", get_scrollerTweeningChanged, set_scrollerTweeningChanged),
			new LuaField("Delegate", get_Delegate, set_Delegate),
			new LuaField("ScrollPosition", get_ScrollPosition, set_ScrollPosition),
			new LuaField("ScrollSize", get_ScrollSize, null),
			new LuaField("NormalizedScrollPosition", get_NormalizedScrollPosition, null),
			new LuaField("Loop", get_Loop, set_Loop),
			new LuaField("ScrollbarVisibility", get_ScrollbarVisibility, set_ScrollbarVisibility),
			new LuaField("Velocity", get_Velocity, set_Velocity),
			new LuaField("LinearVelocity", get_LinearVelocity, set_LinearVelocity),
			new LuaField("IsScrolling", get_IsScrolling, null),
			new LuaField("IsTweening", get_IsTweening, null),
			new LuaField("StartCellViewIndex", get_StartCellViewIndex, null),
			new LuaField("EndCellViewIndex", get_EndCellViewIndex, null),
			new LuaField("StartDataIndex", get_StartDataIndex, null),
			new LuaField("EndDataIndex", get_EndDataIndex, null),
			new LuaField("NumberOfCells", get_NumberOfCells, null),
			new LuaField("ScrollRect", get_ScrollRect, null),
			new LuaField("ScrollRectSize", get_ScrollRectSize, null),
		};

		// Publishes both tables under the full dotted name, with MonoBehaviour passed as the base
		// type. Every method callback below passes this same dotted name to GetUnityObjectSelf.
		LuaScriptMgr.RegisterLib(L, "EnhancedUI.EnhancedScroller.EnhancedScroller", typeof(EnhancedScroller), methods, fields, typeof(MonoBehaviour));
	}

	/// <summary>
	/// Fetches the scroller at stack index 1 and raises a Lua error naming the member when it is missing.
	/// </summary>
	private static EnhancedScroller GetScroller(IntPtr L, string memberName)
	{
		// Index 1 holds the object whose member is being read or written.
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedScroller scroller = (EnhancedScroller)target;

		// Comparing through UnityEngine.Object makes a destroyed component count as null as well.
		// A Lua reference to a scroller whose GameObject was destroyed therefore ends in an error
		// here, not in a member access on a dead object.
		if ((UnityEngine.Object)scroller == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);

			// A table at index 1 means the member was looked up on something other than a wrapped
			// scroller, so the message calls the name unknown. Any other type gets the nil-index
			// message.
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				// luaL_error raises a Lua error and does not return normally, so the return below
				// only runs when a live scroller was found.
				LuaDLL.luaL_error(L, "unknown member name " + memberName);
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index " + memberName + " on a nil value");
			}
		}

		return scroller;
	}

	/// <summary>
	/// Bound to "New". Lua cannot create a scroller through this library, and any call ends in a
	/// Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateEnhancedUI_EnhancedScroller_EnhancedScroller(IntPtr L)
	{
		LuaDLL.luaL_error(L, "EnhancedUI.EnhancedScroller.EnhancedScroller class does not have a constructor function");
		// Only satisfies the int return type, since luaL_error has already raised the error.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// One result: the Type object cached in classType.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	#region getters

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollDirection(IntPtr L)
	{
		// Every getter follows this pattern: resolve the scroller through GetScroller, push the
		// member's current value, then return 1 because exactly one value was pushed.
		EnhancedScroller scroller = GetScroller(L, "scrollDirection");
		// The cast to Enum selects the Enum overload of Push. snapTweenType and
		// ScrollbarVisibility use the same cast.
		LuaScriptMgr.Push(L, (Enum)scroller.scrollDirection);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_spacing(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "spacing");
		LuaScriptMgr.Push(L, scroller.spacing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_padding(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "padding");
		// RectOffset is not a UnityEngine.Object, so it is pushed with PushObject rather than
		// Push.
		LuaScriptMgr.PushObject(L, scroller.padding);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_snapping(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapping");
		LuaScriptMgr.Push(L, scroller.snapping);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_snapVelocityThreshold(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapVelocityThreshold");
		LuaScriptMgr.Push(L, scroller.snapVelocityThreshold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_snapWatchOffset(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapWatchOffset");
		LuaScriptMgr.Push(L, scroller.snapWatchOffset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_snapJumpToOffset(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapJumpToOffset");
		LuaScriptMgr.Push(L, scroller.snapJumpToOffset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_snapCellCenterOffset(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapCellCenterOffset");
		LuaScriptMgr.Push(L, scroller.snapCellCenterOffset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_snapUseCellSpacing(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapUseCellSpacing");
		LuaScriptMgr.Push(L, scroller.snapUseCellSpacing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_snapTweenType(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapTweenType");
		LuaScriptMgr.Push(L, (Enum)scroller.snapTweenType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_snapTweenTime(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapTweenTime");
		LuaScriptMgr.Push(L, scroller.snapTweenTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cellViewVisibilityChanged(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "cellViewVisibilityChanged");
		// The cast to Delegate selects the delegate overload of Push. The value pushed is whatever
		// is stored now, which may be a wrapper that the matching setter built around a Lua
		// function.
		LuaScriptMgr.Push(L, (Delegate)scroller.cellViewVisibilityChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cellViewWillRecycle(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "cellViewWillRecycle");
		LuaScriptMgr.Push(L, (Delegate)scroller.cellViewWillRecycle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollerScrolled(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "scrollerScrolled");
		LuaScriptMgr.Push(L, (Delegate)scroller.scrollerScrolled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollerSnapped(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "scrollerSnapped");
		LuaScriptMgr.Push(L, (Delegate)scroller.scrollerSnapped);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollerScrollingChanged(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "scrollerScrollingChanged");
		LuaScriptMgr.Push(L, (Delegate)scroller.scrollerScrollingChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollerTweeningChanged(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "scrollerTweeningChanged");
		LuaScriptMgr.Push(L, (Delegate)scroller.scrollerTweeningChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Delegate(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "Delegate");
		// Delegate holds an interface reference, so like padding it goes through PushObject.
		LuaScriptMgr.PushObject(L, scroller.Delegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ScrollPosition(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "ScrollPosition");
		LuaScriptMgr.Push(L, scroller.ScrollPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ScrollSize(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "ScrollSize");
		// Registered without a setter, so Lua can only read this value.
		LuaScriptMgr.Push(L, scroller.ScrollSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NormalizedScrollPosition(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "NormalizedScrollPosition");
		LuaScriptMgr.Push(L, scroller.NormalizedScrollPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Loop(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "Loop");
		LuaScriptMgr.Push(L, scroller.Loop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ScrollbarVisibility(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "ScrollbarVisibility");
		LuaScriptMgr.Push(L, (Enum)scroller.ScrollbarVisibility);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Velocity(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "Velocity");
		// Pushed as a Vector2. set_Velocity reads it back with GetVector2, so a value read here
		// can be assigned again unchanged.
		LuaScriptMgr.Push(L, scroller.Velocity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LinearVelocity(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "LinearVelocity");
		LuaScriptMgr.Push(L, scroller.LinearVelocity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsScrolling(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "IsScrolling");
		LuaScriptMgr.Push(L, scroller.IsScrolling);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsTweening(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "IsTweening");
		LuaScriptMgr.Push(L, scroller.IsTweening);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_StartCellViewIndex(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "StartCellViewIndex");
		LuaScriptMgr.Push(L, scroller.StartCellViewIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EndCellViewIndex(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "EndCellViewIndex");
		LuaScriptMgr.Push(L, scroller.EndCellViewIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_StartDataIndex(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "StartDataIndex");
		LuaScriptMgr.Push(L, scroller.StartDataIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EndDataIndex(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "EndDataIndex");
		LuaScriptMgr.Push(L, scroller.EndDataIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NumberOfCells(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "NumberOfCells");
		LuaScriptMgr.Push(L, scroller.NumberOfCells);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ScrollRect(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "ScrollRect");
		// ScrollRect is a Unity component, so it is pushed through the UnityEngine.Object
		// overload.
		LuaScriptMgr.Push(L, (UnityEngine.Object)scroller.ScrollRect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ScrollRectSize(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "ScrollRectSize");
		LuaScriptMgr.Push(L, scroller.ScrollRectSize);
		return 1;
	}

	#endregion

	#region setters

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollDirection(IntPtr L)
	{
		// Each setter takes the assigned value from stack index 3 and pushes nothing, hence the
		// return 0.
		EnhancedScroller scroller = GetScroller(L, "scrollDirection");
		// The cast unboxes the object GetNetObject returns into the nested ScrollDirectionEnum
		// type.
		scroller.scrollDirection = (EnhancedScroller.ScrollDirectionEnum)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedScroller.ScrollDirectionEnum));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_spacing(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "spacing");
		// Lua numbers are doubles and are narrowed to float here. For example, 10.25 stays exact,
		// while 0.1 keeps only about seven significant digits.
		scroller.spacing = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_padding(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "padding");
		scroller.padding = (RectOffset)LuaScriptMgr.GetNetObject(L, 3, typeof(RectOffset));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_snapping(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapping");
		// GetBoolean reads index 3 as a bool for this flag. snapUseCellSpacing and Loop are read
		// the same way.
		scroller.snapping = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_snapVelocityThreshold(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapVelocityThreshold");
		scroller.snapVelocityThreshold = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_snapWatchOffset(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapWatchOffset");
		scroller.snapWatchOffset = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_snapJumpToOffset(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapJumpToOffset");
		scroller.snapJumpToOffset = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_snapCellCenterOffset(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapCellCenterOffset");
		scroller.snapCellCenterOffset = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_snapUseCellSpacing(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapUseCellSpacing");
		scroller.snapUseCellSpacing = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_snapTweenType(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapTweenType");
		scroller.snapTweenType = (EnhancedScroller.TweenType)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedScroller.TweenType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_snapTweenTime(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "snapTweenTime");
		scroller.snapTweenTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cellViewVisibilityChanged(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "cellViewVisibilityChanged");

		// Two forms are accepted. A Lua function is wrapped in the else branch, and any other
		// value is converted straight to the delegate type, for example a delegate obtained from a
		// getter.
		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			scroller.cellViewVisibilityChanged = (CellViewVisibilityChangedDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(CellViewVisibilityChangedDelegate));
		}
		else
		{
			// The closure below captures func and the state pointer L, so func stays referenced
			// for as long as the scroller holds the delegate.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// Plain assignment replaces any handler already stored, so only the most recently
			// assigned function receives the event.
			scroller.cellViewVisibilityChanged = new CellViewVisibilityChangedDelegate((EnhancedScrollerCellView cellView) =>
			{
				// BeginPCall returns a stack mark. PCall is given the argument count, which must
				// equal the number of Push calls after the mark (one here), and EndPCall receives
				// the same mark.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, (UnityEngine.Object)cellView);
				func.PCall(top, 1);
				func.EndPCall(top);
			});
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cellViewWillRecycle(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "cellViewWillRecycle");

		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			scroller.cellViewWillRecycle = (CellViewWillRecycleDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(CellViewWillRecycleDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// Same shape as the visibility handler: one argument, the cell view, pushed through
			// the UnityEngine.Object overload.
			scroller.cellViewWillRecycle = new CellViewWillRecycleDelegate((EnhancedScrollerCellView cellView) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, (UnityEngine.Object)cellView);
				func.PCall(top, 1);
				func.EndPCall(top);
			});
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollerScrolled(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "scrollerScrolled");

		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			scroller.scrollerScrolled = (ScrollerScrolledDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(ScrollerScrolledDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The Lua handler receives three arguments in this order: the scroller, the Vector2
			// value and the scroll position.
			scroller.scrollerScrolled = new ScrollerScrolledDelegate((EnhancedScroller source, Vector2 val, float scrollPosition) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, (UnityEngine.Object)source);
				LuaScriptMgr.Push(L, val);
				LuaScriptMgr.Push(L, scrollPosition);
				// The 3 must stay equal to the number of values pushed above.
				func.PCall(top, 3);
				func.EndPCall(top);
			});
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollerSnapped(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "scrollerSnapped");

		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			scroller.scrollerSnapped = (ScrollerSnappedDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(ScrollerSnappedDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// Four arguments in order: scroller, cell index, data index and cell view. The count
			// of 4 passed to PCall must change if an argument is added or removed.
			scroller.scrollerSnapped = new ScrollerSnappedDelegate((EnhancedScroller source, int cellIndex, int dataIndex, EnhancedScrollerCellView cellView) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, (UnityEngine.Object)source);
				LuaScriptMgr.Push(L, cellIndex);
				LuaScriptMgr.Push(L, dataIndex);
				LuaScriptMgr.Push(L, (UnityEngine.Object)cellView);
				func.PCall(top, 4);
				func.EndPCall(top);
			});
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollerScrollingChanged(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "scrollerScrollingChanged");

		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			scroller.scrollerScrollingChanged = (ScrollerScrollingChangedDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(ScrollerScrollingChangedDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// Two arguments reach Lua: the scroller and the new scrolling flag.
			scroller.scrollerScrollingChanged = new ScrollerScrollingChangedDelegate((EnhancedScroller source, bool scrolling) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, (UnityEngine.Object)source);
				LuaScriptMgr.Push(L, scrolling);
				func.PCall(top, 2);
				func.EndPCall(top);
			});
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollerTweeningChanged(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "scrollerTweeningChanged");

		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			scroller.scrollerTweeningChanged = (ScrollerTweeningChangedDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(ScrollerTweeningChangedDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// Two arguments reach Lua: the scroller and the new tweening flag.
			scroller.scrollerTweeningChanged = new ScrollerTweeningChangedDelegate((EnhancedScroller source, bool tweening) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, (UnityEngine.Object)source);
				LuaScriptMgr.Push(L, tweening);
				func.PCall(top, 2);
				func.EndPCall(top);
			});
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Delegate(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "Delegate");
		// Unlike the event setters there is no Lua-function branch, so Lua must pass an object
		// that converts to IEnhancedScrollerDelegate.
		scroller.Delegate = (IEnhancedScrollerDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(IEnhancedScrollerDelegate));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ScrollPosition(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "ScrollPosition");
		// The scroll position is narrowed from a Lua double to float, as in the other numeric
		// setters.
		scroller.ScrollPosition = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Loop(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "Loop");
		scroller.Loop = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ScrollbarVisibility(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "ScrollbarVisibility");
		scroller.ScrollbarVisibility = (EnhancedScroller.ScrollbarVisibilityEnum)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedScroller.ScrollbarVisibilityEnum));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Velocity(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "Velocity");
		// GetVector2 reads index 3 as a Vector2, mirroring how get_Velocity pushes one.
		scroller.Velocity = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LinearVelocity(IntPtr L)
	{
		EnhancedScroller scroller = GetScroller(L, "LinearVelocity");
		scroller.LinearVelocity = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	#endregion

	#region methods

	/// <summary>
	/// Method callbacks work differently from the member callbacks. They check the argument count
	/// first and fetch self with GetUnityObjectSelf, which receives the type name, rather than
	/// going through GetScroller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCellView(IntPtr L)
	{
		// Two arguments: self and the cell prefab.
		LuaScriptMgr.CheckArgsCount(L, 2);
		EnhancedScroller scroller = (EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		// The prefab is fetched as an EnhancedScrollerCellView, and the view returned by the
		// scroller is pushed through the UnityEngine.Object overload.
		EnhancedScrollerCellView cellPrefab = (EnhancedScrollerCellView)(object)LuaScriptMgr.GetUnityObject(L, 2, typeof(EnhancedScrollerCellView));
		EnhancedScrollerCellView cellView = scroller.GetCellView(cellPrefab);
		LuaScriptMgr.Push(L, (UnityEngine.Object)cellView);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReloadData(IntPtr L)
	{
		// The count is two, so Lua must pass scrollPositionFactor explicitly. This binding offers
		// no one-argument form.
		LuaScriptMgr.CheckArgsCount(L, 2);
		EnhancedScroller scroller = (EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		float scrollPositionFactor = (float)LuaScriptMgr.GetNumber(L, 2);
		scroller.ReloadData(scrollPositionFactor);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshActiveCellViews(IntPtr L)
	{
		// Self is the only argument expected here and in the other parameterless methods below.
		LuaScriptMgr.CheckArgsCount(L, 1);
		EnhancedScroller scroller = (EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		scroller.RefreshActiveCellViews();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EnhancedScroller scroller = (EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		scroller.ClearAll();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EnhancedScroller scroller = (EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		scroller.ClearActive();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearRecycled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EnhancedScroller scroller = (EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		scroller.ClearRecycled();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ToggleLoop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EnhancedScroller scroller = (EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		scroller.ToggleLoop();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int JumpToDataIndex(IntPtr L)
	{
		// Self plus seven parameters, so every one must be supplied from Lua, including the
		// completion callback at index 8.
		LuaScriptMgr.CheckArgsCount(L, 8);
		EnhancedScroller scroller = (EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		// The (int) cast truncates toward zero. A Lua value of 3.9 selects data index 3, and -0.5
		// becomes 0.
		int dataIndex = (int)LuaScriptMgr.GetNumber(L, 2);
		float scrollerOffset = (float)LuaScriptMgr.GetNumber(L, 3);
		float cellOffset = (float)LuaScriptMgr.GetNumber(L, 4);
		bool useSpacing = LuaScriptMgr.GetBoolean(L, 5);
		// GetNetObject converts the value at index 6 to the nested TweenType enum, the same
		// conversion set_snapTweenType uses.
		EnhancedScroller.TweenType tweenType = (EnhancedScroller.TweenType)LuaScriptMgr.GetNetObject(L, 6, typeof(EnhancedScroller.TweenType));
		float tweenTime = (float)LuaScriptMgr.GetNumber(L, 7);
		Action jumpComplete = null;

		// As in the event setters, index 8 may be a Lua function or any value that converts
		// directly to Action.
		if (LuaDLL.lua_type(L, 8) != LuaTypes.LUA_TFUNCTION)
		{
			jumpComplete = (Action)LuaScriptMgr.GetNetObject(L, 8, typeof(Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 8);
			// The wrapper passes no arguments and ignores any results, so the Lua callback runs
			// with none.
			jumpComplete = () =>
			{
				func.Call();
			};
		}

		// All seven values are forwarded in the order Lua supplied them.
		scroller.JumpToDataIndex(dataIndex, scrollerOffset, cellOffset, useSpacing, tweenType, tweenTime, jumpComplete);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Snap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EnhancedScroller scroller = (EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		scroller.Snap();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetScrollPositionForCellViewIndex(IntPtr L)
	{
		// Three arguments: self, a cell view index and a CellViewPositionEnum value converted by
		// GetNetObject.
		LuaScriptMgr.CheckArgsCount(L, 3);
		EnhancedScroller scroller = (EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		int cellViewIndex = (int)LuaScriptMgr.GetNumber(L, 2);
		EnhancedScroller.CellViewPositionEnum insertPosition = (EnhancedScroller.CellViewPositionEnum)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedScroller.CellViewPositionEnum));
		// The float result is pushed as the single return value.
		float position = scroller.GetScrollPositionForCellViewIndex(cellViewIndex, insertPosition);
		LuaScriptMgr.Push(L, position);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetScrollPositionForDataIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		EnhancedScroller scroller = (EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		// This takes a data index rather than a cell view index, truncated toward zero the same
		// way as in JumpToDataIndex.
		int dataIndex = (int)LuaScriptMgr.GetNumber(L, 2);
		EnhancedScroller.CellViewPositionEnum insertPosition = (EnhancedScroller.CellViewPositionEnum)LuaScriptMgr.GetNetObject(L, 3, typeof(EnhancedScroller.CellViewPositionEnum));
		float position = scroller.GetScrollPositionForDataIndex(dataIndex, insertPosition);
		LuaScriptMgr.Push(L, position);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCellViewIndexAtPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		EnhancedScroller scroller = (EnhancedScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScroller");
		// The position is narrowed to float, and the int index found for it is returned as one
		// result.
		float position = (float)LuaScriptMgr.GetNumber(L, 2);
		int cellViewIndex = scroller.GetCellViewIndexAtPosition(position);
		LuaScriptMgr.Push(L, cellViewIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// __eq receives both operands as its two arguments.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// as yields null for any value that is not a UnityEngine.Object, instead of throwing.
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's == treats destroyed objects as null, and two nulls compare equal. If neither
		// operand is a UnityEngine.Object the result is true, and two references to the same live
		// scroller also give true.
		bool equal = left == right;
		LuaScriptMgr.Push(L, equal);
		return 1;
	}

	#endregion
}
