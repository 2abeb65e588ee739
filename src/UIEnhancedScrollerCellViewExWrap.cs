/*
 * Exposes UIEnhancedScrollerCellViewEx to Lua and registers it with EnhancedScrollerCellView as
 * its parent type. Two fields let scripts store a refresh function and an arbitrary parameter on a
 * cell. The method wrappers forward refresh calls, keyed object storage and destroy calls to the
 * cell. Each callback reads its arguments by stack position and returns how many values it pushed.
 */
using System;
using LuaInterface;

public class UIEnhancedScrollerCellViewExWrap
{
	static LuaMethod[] methods = new LuaMethod[]
	{
		new LuaMethod("RefreshCellView", RefreshCellView),
		new LuaMethod("SetObject", SetObject),
		new LuaMethod("GetObject", GetObject),
		new LuaMethod("OnDestroy", OnDestroy),
		new LuaMethod("New", _CreateUIEnhancedScrollerCellViewEx),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// lua_RefreshCellView is read and written as a LuaFunction, while lua_Param goes through the
	/// var-object helpers so it can hold any value.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("lua_RefreshCellView", get_lua_RefreshCellView, set_lua_RefreshCellView),
		new LuaField("lua_Param", get_lua_Param, set_lua_Param),
	};

	static Type classType = typeof(UIEnhancedScrollerCellViewEx);

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIEnhancedScrollerCellViewEx", typeof(UIEnhancedScrollerCellViewEx), methods, fields, typeof(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIEnhancedScrollerCellViewEx(IntPtr L)
	{
		// New always raises a Lua error, so cells reach Lua only as objects that already exist on
		// the C# side.
		LuaDLL.luaL_error(L, "UIEnhancedScrollerCellViewEx class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lua_RefreshCellView(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEnhancedScrollerCellViewEx self = (UIEnhancedScrollerCellViewEx)o;
		// A null self raises an unknown-member error when slot 1 is a table, and a nil-index error
		// otherwise; either way the push below is skipped.
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lua_RefreshCellView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lua_RefreshCellView on a nil value");
			}
		}
		LuaScriptMgr.Push(L, self.lua_RefreshCellView);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lua_Param(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEnhancedScrollerCellViewEx self = (UIEnhancedScrollerCellViewEx)o;
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lua_Param");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lua_Param on a nil value");
			}
		}
		// PushVarObject is used instead of a typed Push because lua_Param is held as a plain
		// object.
		LuaScriptMgr.PushVarObject(L, self.lua_Param);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lua_RefreshCellView(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEnhancedScrollerCellViewEx self = (UIEnhancedScrollerCellViewEx)o;
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lua_RefreshCellView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lua_RefreshCellView on a nil value");
			}
		}
		// Slot 2 holds the member name; the function to store is read from slot 3.
		self.lua_RefreshCellView = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lua_Param(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEnhancedScrollerCellViewEx self = (UIEnhancedScrollerCellViewEx)o;
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lua_Param");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lua_Param on a nil value");
			}
		}
		// The value in slot 3 is stored as a plain object, whatever its Lua type.
		self.lua_Param = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshCellView(IntPtr L)
	{
		// Only self is on the stack, because the cell's RefreshCellView takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEnhancedScrollerCellViewEx obj = (UIEnhancedScrollerCellViewEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEnhancedScrollerCellViewEx");
		obj.RefreshCellView();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIEnhancedScrollerCellViewEx obj = (UIEnhancedScrollerCellViewEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEnhancedScrollerCellViewEx");
		// Slot 2 is the key string and slot 3 the value, so a call like cell:SetObject("icon",
		// obj) puts three values on the stack.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		object arg1 = LuaScriptMgr.GetVarObject(L, 3);
		obj.SetObject(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIEnhancedScrollerCellViewEx obj = (UIEnhancedScrollerCellViewEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEnhancedScrollerCellViewEx");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The stored value for the key is pushed back as one value through PushVarObject, matching
		// how SetObject read it.
		object o = obj.GetObject(arg0);
		LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEnhancedScrollerCellViewEx obj = (UIEnhancedScrollerCellViewEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEnhancedScrollerCellViewEx");
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// The comparison uses UnityEngine.Object equality, so a destroyed cell equals nil, and two
		// values that are not Unity objects both become null and compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
