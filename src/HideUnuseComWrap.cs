/*
 * Exposes three members of the HideUnuseCom component to Lua as read-write fields: an Animator
 * reference and two boolean flags. Register lists only New, GetClassType and __eq as methods, so
 * scripts can read and set these fields but cannot call any behaviour of the component through
 * this class. Every accessor begins with the same null check, which raises a Lua error naming the
 * field. Setters take the new value from stack slot 3.
 */
using UnityEngine;
using System;
using LuaInterface;

public class HideUnuseComWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateHideUnuseCom),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// The Lua names match the C# member names exactly, leading underscores included.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("_animator", get__animator, set__animator),
			new LuaField("_ifDisableInStart", get__ifDisableInStart, set__ifDisableInStart),
			new LuaField("_isForceUpdate", get__isForceUpdate, set__isForceUpdate),
		};

		// UnityEngine.MonoBehaviour is passed as the base type of the registered class.
		LuaScriptMgr.RegisterLib(L, "HideUnuseCom", typeof(HideUnuseCom), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHideUnuseCom(IntPtr L)
	{
		// Scripts cannot create the component, so any call to New ends with this error.
		LuaDLL.luaL_error(L, "HideUnuseCom class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(HideUnuseCom);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__animator(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HideUnuseCom obj_HideUnuseCom = (HideUnuseCom)obj;

		// Null means slot 1 gave no HideUnuseCom. A table receiver gets "unknown member name" and
		// any other receiver, such as nil, gets the nil-index message.
		if (obj_HideUnuseCom == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _animator");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _animator on a nil value");
			}
		}

		// Not reached after luaL_error, which does not return.
		LuaScriptMgr.Push(L, obj_HideUnuseCom._animator);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__ifDisableInStart(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HideUnuseCom obj_HideUnuseCom = (HideUnuseCom)obj;

		if (obj_HideUnuseCom == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _ifDisableInStart");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _ifDisableInStart on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj_HideUnuseCom._ifDisableInStart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__isForceUpdate(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HideUnuseCom obj_HideUnuseCom = (HideUnuseCom)obj;

		if (obj_HideUnuseCom == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _isForceUpdate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _isForceUpdate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj_HideUnuseCom._isForceUpdate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__animator(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HideUnuseCom obj_HideUnuseCom = (HideUnuseCom)obj;

		if (obj_HideUnuseCom == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _animator");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _animator on a nil value");
			}
		}

		// GetUnityObject is passed typeof(UnityEngine.Animator) to name the type that slot 3 must
		// hold before the cast.
		obj_HideUnuseCom._animator = (UnityEngine.Animator)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Animator));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__ifDisableInStart(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HideUnuseCom obj_HideUnuseCom = (HideUnuseCom)obj;

		if (obj_HideUnuseCom == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _ifDisableInStart");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _ifDisableInStart on a nil value");
			}
		}

		// GetBoolean reads the new flag from slot 3, because slot 2 holds the key
		// "_ifDisableInStart".
		obj_HideUnuseCom._ifDisableInStart = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__isForceUpdate(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HideUnuseCom obj_HideUnuseCom = (HideUnuseCom)obj;

		if (obj_HideUnuseCom == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _isForceUpdate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _isForceUpdate on a nil value");
			}
		}

		// Same layout as the other setters: receiver in slot 1 and new value in slot 3.
		obj_HideUnuseCom._isForceUpdate = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Values that aren't UnityEngine.Object cast to null, and Unity's == counts a destroyed
		// object as null, so either case can produce true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
