/*
 * Exposes a UIScrollViewExtend component to Lua. Register hands LuaScriptMgr a method table and a
 * field table under the name UIScrollViewExtend. Each entry is a static callback that reads its
 * arguments from the Lua stack, calls the matching instance member and pushes any result back.
 * Methods fetch the instance from slot 1 and check the exact argument count first, so the count
 * includes the instance itself. Field accessors instead cast slot 1 directly and raise a Lua error
 * when it does not resolve to an instance. Each callback returns the number of values it left on
 * the stack for Lua.
 */
using System;
using LuaInterface;
using EnhancedUI.EnhancedScroller;
using UnityEngine.UI;

public class UIScrollViewExtendWrap
{
	/// <summary>
	/// Pairs each name that Lua scripts call with its callback. Renaming a string here changes the
	/// name scripts must use, while renaming the C# method only requires updating its pairing here.
	/// </summary>
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetDefaultCellCount", SetDefaultCellCount),
		new LuaMethod("SetDefaultCellSize", SetDefaultCellSize),
		new LuaMethod("SetVisibilityChangedCallBack", SetVisibilityChangedCallBack),
		new LuaMethod("SetLuaCallBack", SetLuaCallBack),
		new LuaMethod("ReloadData", ReloadData),
		new LuaMethod("RefreshActiveCellViews", RefreshActiveCellViews),
		new LuaMethod("JumpToDataIndex", JumpToDataIndex),
		new LuaMethod("ClearAllLuaDatas", ClearAllLuaDatas),
		new LuaMethod("GetNumberOfCells", GetNumberOfCells),
		new LuaMethod("GetCellViewSize", GetCellViewSize),
		new LuaMethod("GetCellView", GetCellView),
		new LuaMethod("New", _CreateUIScrollViewExtend),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each entry pairs a getter and a setter for one member of the component, under the name Lua
	/// uses.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("scrollRect", get_scrollRect, set_scrollRect),
		new LuaField("enhancedScroller", get_enhancedScroller, set_enhancedScroller),
		new LuaField("CellViewPrefab", get_CellViewPrefab, set_CellViewPrefab),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIScrollViewExtend", typeof(UIScrollViewExtend), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIScrollViewExtend(IntPtr L)
	{
		// New raises a Lua error rather than constructing anything.
		LuaDLL.luaL_error(L, "UIScrollViewExtend class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type held in classType as a single result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollRect(IntPtr L)
	{
		// Slot 1 holds the indexed value. Because the cast is direct, a non-null object of another
		// type throws InvalidCastException instead of reaching the null check.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIScrollViewExtend obj = (UIScrollViewExtend)o;

		// A null instance is reported in one of two ways. If slot 1 is a Lua table, the member
		// name is reported as unknown; otherwise the script indexed nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scrollRect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scrollRect on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.scrollRect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enhancedScroller(IntPtr L)
	{
		// Same lookup and null reporting as get_scrollRect, differing only in the member name.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollViewExtend obj = (UIScrollViewExtend)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enhancedScroller");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enhancedScroller on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.enhancedScroller);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CellViewPrefab(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollViewExtend obj = (UIScrollViewExtend)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CellViewPrefab");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CellViewPrefab on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CellViewPrefab);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollRect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollViewExtend obj = (UIScrollViewExtend)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scrollRect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scrollRect on a nil value");
			}
		}

		// Slot 3 holds the value being assigned, and slot 2 is not read here. The value is
		// requested as a ScrollRect and cast to it.
		obj.scrollRect = (UnityEngine.UI.ScrollRect)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.ScrollRect));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enhancedScroller(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollViewExtend obj = (UIScrollViewExtend)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enhancedScroller");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enhancedScroller on a nil value");
			}
		}

		// As in set_scrollRect, the assigned value comes from slot 3, here requested as an
		// EnhancedScroller.
		obj.enhancedScroller = (EnhancedScroller)LuaScriptMgr.GetUnityObject(L, 3, typeof(EnhancedScroller));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CellViewPrefab(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollViewExtend obj = (UIScrollViewExtend)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CellViewPrefab");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CellViewPrefab on a nil value");
			}
		}

		// Requested as UIEnhancedScrollerCellViewEx, the type that CellViewPrefab is cast to.
		obj.CellViewPrefab = (UIEnhancedScrollerCellViewEx)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIEnhancedScrollerCellViewEx));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDefaultCellCount(IntPtr L)
	{
		// The count of 2 covers the instance in slot 1 plus the cell count in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIScrollViewExtend obj = (UIScrollViewExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollViewExtend");
		// The cast to int drops any fraction, so a Lua value of 3.9 becomes 3 and -1.5 becomes -1.
		int cell_count = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetDefaultCellCount(cell_count);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDefaultCellSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIScrollViewExtend obj = (UIScrollViewExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollViewExtend");
		// Narrowed to float, so any digits beyond single precision are lost.
		float cell_size = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetDefaultCellSize(cell_size);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVisibilityChangedCallBack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIScrollViewExtend obj = (UIScrollViewExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollViewExtend");
		// The Lua function is handed to the component as is; this wrapper never calls it.
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
		obj.SetVisibilityChangedCallBack(func);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLuaCallBack(IntPtr L)
	{
		// Six arguments: the instance, then four Lua functions in the order get_num_func,
		// get_cell_view_size_func, get_cell_view_func and _lua_show_callback, then one value
		// passed through as param.
		LuaScriptMgr.CheckArgsCount(L, 6);
		UIScrollViewExtend obj = (UIScrollViewExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollViewExtend");
		LuaFunction get_num_func = LuaScriptMgr.GetLuaFunction(L, 2);
		LuaFunction get_cell_view_size_func = LuaScriptMgr.GetLuaFunction(L, 3);
		LuaFunction get_cell_view_func = LuaScriptMgr.GetLuaFunction(L, 4);
		LuaFunction _lua_show_callback = LuaScriptMgr.GetLuaFunction(L, 5);
		// GetVarObject accepts a Lua value of any type, so param is not type-checked here.
		object param = LuaScriptMgr.GetVarObject(L, 6);
		obj.SetLuaCallBack(get_num_func, get_cell_view_size_func, get_cell_view_func, _lua_show_callback, param);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReloadData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIScrollViewExtend obj = (UIScrollViewExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollViewExtend");
		// The position is forwarded unchanged apart from narrowing to float.
		float scroller_pos = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.ReloadData(scroller_pos);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshActiveCellViews(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIScrollViewExtend obj = (UIScrollViewExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollViewExtend");
		obj.RefreshActiveCellViews();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JumpToDataIndex(IntPtr L)
	{
		// Seven arguments follow the instance in this order: data index, scroller offset, cell
		// offset, spacing flag, scroll time and a Lua function. A call with any other count fails
		// the check.
		LuaScriptMgr.CheckArgsCount(L, 7);
		UIScrollViewExtend obj = (UIScrollViewExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollViewExtend");
		int dataIndex = (int)LuaScriptMgr.GetNumber(L, 2);
		float scrollerOffset = (float)LuaScriptMgr.GetNumber(L, 3);
		float cellOffset = (float)LuaScriptMgr.GetNumber(L, 4);
		bool useSpacing = LuaScriptMgr.GetBoolean(L, 5);
		float scrollTime = (float)LuaScriptMgr.GetNumber(L, 6);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 7);
		obj.JumpToDataIndex(dataIndex, scrollerOffset, cellOffset, useSpacing, scrollTime, func);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAllLuaDatas(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIScrollViewExtend obj = (UIScrollViewExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollViewExtend");
		obj.ClearAllLuaDatas();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNumberOfCells(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIScrollViewExtend obj = (UIScrollViewExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollViewExtend");
		// The scroller comes from slot 2 rather than from the enhancedScroller field, so the Lua
		// caller decides which scroller is passed in.
		EnhancedScroller s = (EnhancedScroller)LuaScriptMgr.GetUnityObject(L, 2, typeof(EnhancedScroller));
		int o = obj.GetNumberOfCells(s);
		// Pushes the count as one result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCellViewSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIScrollViewExtend obj = (UIScrollViewExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollViewExtend");
		EnhancedScroller s = (EnhancedScroller)LuaScriptMgr.GetUnityObject(L, 2, typeof(EnhancedScroller));
		// The cell index is truncated to int, like the other index arguments.
		int i = (int)LuaScriptMgr.GetNumber(L, 3);
		float o = obj.GetCellViewSize(s, i);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCellView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UIScrollViewExtend obj = (UIScrollViewExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollViewExtend");
		EnhancedScroller s = (EnhancedScroller)LuaScriptMgr.GetUnityObject(L, 2, typeof(EnhancedScroller));
		int i = (int)LuaScriptMgr.GetNumber(L, 3);
		// Slots 3 and 4 are two separate integers, passed as i and index in that order.
		int index = (int)LuaScriptMgr.GetNumber(L, 4);
		EnhancedScrollerCellView o = obj.GetCellView(s, i, index);
		// The returned cell view is pushed as one result; nothing here checks it for null.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for anything that is not a UnityEngine.Object, so two such
		// values compare equal.
		UnityEngine.Object lhs = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object rhs = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // UnityEngine.Object overloads ==, so a destroyed object also compares equal to null.
        bool o = lhs == rhs;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Read by GetClassType and fixed to the wrapped component type.
	/// </summary>
	static Type classType = typeof(UIScrollViewExtend);
}
