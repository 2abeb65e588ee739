/*
 * Exposes the EnhancedScrollerCellView component to Lua through the LuaInterface binding layer.
 * Register builds a table of callable functions and a table of getter/setter pairs, then hands
 * both to LuaScriptMgr under the type's full name, with MonoBehaviour as the parent type. Each
 * callback receives the Lua state, reads its arguments from numbered stack slots, works on the C#
 * object, and returns how many results it pushed. All eight property accessors share one
 * null-handling pattern that raises a Lua error whose text depends on the Lua type in slot 1.
 */
using System;
using UnityEngine;
using LuaInterface;

public class EnhancedUI_EnhancedScroller_EnhancedScrollerCellViewWrap
{
	public static void Register(System.IntPtr L)
	{
		// "__eq" is a Lua metamethod name, so Lua's == between two cell views is routed to Lua_Eq
		// rather than to a plain reference comparison.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("RefreshCellView", RefreshCellView),
			new LuaMethod("New", _CreateEnhancedUI_EnhancedScroller_EnhancedScrollerCellView),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a member name with a getter and a setter. Reading or assigning that
		// name on a cell view in Lua calls the matching static method below.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("cellIdentifier", get_cellIdentifier, set_cellIdentifier),
			new LuaField("cellIndex", get_cellIndex, set_cellIndex),
			new LuaField("dataIndex", get_dataIndex, set_dataIndex),
			new LuaField("active", get_active, set_active),
		};

		LuaScriptMgr.RegisterLib(L, "EnhancedUI.EnhancedScroller.EnhancedScrollerCellView", typeof(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEnhancedUI_EnhancedScroller_EnhancedScrollerCellView(System.IntPtr L)
	{
		// Scripts cannot create cell views through New. Calling it raises a Lua error with this
		// message and pushes nothing.
		LuaDLL.luaL_error(L, "EnhancedUI.EnhancedScroller.EnhancedScrollerCellView class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached once, so GetClassType pushes the same Type object on every call without repeating
	/// typeof.
	/// </summary>
	static System.Type classType = typeof(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView);
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellIdentifier(System.IntPtr L)
	{
		// Slot 1 holds the value being indexed. If it yields null, a table there gets the "unknown
		// member" error, and any other value, such as nil, gets the nil-index error. The other
		// seven accessors repeat this pattern unchanged.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)luaObject;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cellIdentifier");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cellIdentifier on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cellIdentifier);
		// Returns 1 because exactly one value, the field's current content, was pushed onto the
		// stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellIndex(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)luaObject;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cellIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cellIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cellIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dataIndex(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)luaObject;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dataIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dataIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.dataIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_active(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)luaObject;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name active");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index active on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.active);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellIdentifier(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)luaObject;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cellIdentifier");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cellIdentifier on a nil value");
			}
		}

		// Setters read slot 3 because Lua passes the target, then the key, then the assigned
		// value. Slot 2 is never read, since each setter serves a single member name.
		obj.cellIdentifier = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellIndex(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)luaObject;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cellIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cellIndex on a nil value");
			}
		}

		// The cast truncates toward zero, so assigning 2.7 from Lua stores 2 and assigning -1.5
		// stores -1.
		obj.cellIndex = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dataIndex(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)luaObject;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dataIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dataIndex on a nil value");
			}
		}

		obj.dataIndex = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_active(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)luaObject;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name active");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index active on a nil value");
			}
		}

		obj.active = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshCellView(System.IntPtr L)
	{
		// The single argument is the cell view itself, as supplied by a colon call from Lua. The
		// count is checked before slot 1 is read.
		LuaScriptMgr.CheckArgsCount(L, 1);
		EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EnhancedUI.EnhancedScroller.EnhancedScrollerCellView");
		obj.RefreshCellView();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are read with as, so any value that is not a UnityEngine.Object becomes
		// null. Two such values therefore compare true.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity overloads == for UnityEngine.Object, so a destroyed component compares equal to
		// null here, not only a missing one.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
