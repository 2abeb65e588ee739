/*
 * Exposes the Unity component AutoChangeMaterial to Lua scripts. Register hands the method table
 * and the field table to LuaScriptMgr.RegisterLib under the name "AutoChangeMaterial". Every
 * callback reads its target instance from Lua stack slot 1. Each field getter and setter first
 * checks that instance for null and picks an error message, then reads or writes one member. Each
 * method wrapper checks the argument count, converts the Lua arguments to C# types, and forwards
 * the call.
 */
using System;
using LuaInterface;

public class AutoChangeMaterialWrap
{
	/// <summary>
	/// Pairs each name Lua scripts call with its C# callback. "New" maps to a callback that always
	/// raises an error, and "__eq" is the metamethod Lua uses for ==.
	/// </summary>
	static LuaMethod[] regs =
	{
		new LuaMethod("InitShaderHashCode", InitShaderHashCode),
		new LuaMethod("ChangeQuality", ChangeQuality),
		new LuaMethod("DoChangeQuality", DoChangeQuality),
		new LuaMethod("CheckIfNeedChangeShader", CheckIfNeedChangeShader),
		new LuaMethod("New", _CreateAutoChangeMaterial),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Pairs each Lua-visible property name with its getter and setter, so scripts can read and
	/// assign these members directly.
	/// </summary>
	static LuaField[] fields =
	{
		new LuaField("nowShaderHashCode", get_nowShaderHashCode, set_nowShaderHashCode),
		new LuaField("nowQuality", get_nowQuality, set_nowQuality),
		new LuaField("mat", get_mat, set_mat),
	};

	/// <summary>
	/// Cached once and pushed by GetClassType.
	/// </summary>
	static Type classType = typeof(AutoChangeMaterial);
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAutoChangeMaterial(IntPtr L)
	{
		// Lua scripts cannot create this component through New; the call raises a Lua error
		// instead.
		LuaDLL.luaL_error(L, "AutoChangeMaterial class does not have a constructor function");
		return 0;
	}

	public static void Register(IntPtr L)
	{
		// Passes MonoBehaviour as the base type of the registered library, alongside the two
		// tables above.
		LuaScriptMgr.RegisterLib(L, "AutoChangeMaterial", typeof(AutoChangeMaterial), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nowShaderHashCode(IntPtr L)
	{
		// Slot 1 holds the object being indexed. When it does not resolve to an
		// AutoChangeMaterial, the type check below picks the error message.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		AutoChangeMaterial v = (AutoChangeMaterial)obj;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means the name was not found as a member, while any other value is
			// reported as indexing nil.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name nowShaderHashCode");
			else
				LuaDLL.luaL_error(L, "attempt to index nowShaderHashCode on a nil value");
		}

		// The return value tells Lua how many results were pushed: 1 here, 0 for setters and void
		// methods.
		LuaScriptMgr.Push(L, v.nowShaderHashCode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nowQuality(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		AutoChangeMaterial v = (AutoChangeMaterial)obj;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name nowQuality");
			else
				LuaDLL.luaL_error(L, "attempt to index nowQuality on a nil value");
		}

		LuaScriptMgr.Push(L, v.nowQuality);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mat(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		AutoChangeMaterial v = (AutoChangeMaterial)obj;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name mat");
			else
				LuaDLL.luaL_error(L, "attempt to index mat on a nil value");
		}

		// The cast selects the Push overload for Unity objects.
		LuaScriptMgr.Push(L, (UnityEngine.Object)v.mat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nowShaderHashCode(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		AutoChangeMaterial v = (AutoChangeMaterial)obj;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name nowShaderHashCode");
			else
				LuaDLL.luaL_error(L, "attempt to index nowShaderHashCode on a nil value");
		}

		// Slot 3 holds the assigned value. The int cast truncates toward zero, so 2.7 stores 2 and
		// -2.7 stores -2.
		v.nowShaderHashCode = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nowQuality(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		AutoChangeMaterial v = (AutoChangeMaterial)obj;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name nowQuality");
			else
				LuaDLL.luaL_error(L, "attempt to index nowQuality on a nil value");
		}

		// Same slot and truncation as nowShaderHashCode.
		v.nowQuality = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mat(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		AutoChangeMaterial v = (AutoChangeMaterial)obj;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name mat");
			else
				LuaDLL.luaL_error(L, "attempt to index mat on a nil value");
		}

		// The value in slot 3 is fetched as a UnityEngine.Material before being stored.
		v.mat = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitShaderHashCode(IntPtr L)
	{
		// A count of 1 means only the instance itself is passed, as in obj:InitShaderHashCode().
		LuaScriptMgr.CheckArgsCount(L, 1);
		AutoChangeMaterial obj = (AutoChangeMaterial)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AutoChangeMaterial");
		obj.InitShaderHashCode();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AutoChangeMaterial obj = (AutoChangeMaterial)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AutoChangeMaterial");
		obj.ChangeQuality();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoChangeQuality(IntPtr L)
	{
		// Expects the instance plus three arguments. Slots 2 to 4 become the int, Shader and int
		// parameters, in that order, and numbers are truncated as in the setters.
		LuaScriptMgr.CheckArgsCount(L, 4);
		AutoChangeMaterial obj = (AutoChangeMaterial)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AutoChangeMaterial");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Shader arg1 = (UnityEngine.Shader)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Shader));
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.DoChangeQuality(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckIfNeedChangeShader(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AutoChangeMaterial obj = (AutoChangeMaterial)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AutoChangeMaterial");
		// The bool result goes back to Lua as the single return value.
		bool o = obj.CheckIfNeedChangeShader();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a UnityEngine.Object into null. The comparison
		// then uses UnityEngine.Object's overloaded == operator.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
