/*
 * Exposes GrassManager to Lua through one static call, SetInteractivePos, alongside New,
 * GetClassType and __eq; New always raises a Lua error.
 */
using System;
using LuaInterface;

public class GrassManagerWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetInteractivePos", SetInteractivePos),
			new LuaMethod("New", _CreateGrassManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// The array is empty, so no fields or properties of GrassManager can be reached from Lua.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "GrassManager", typeof(GrassManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGrassManager(IntPtr L)
	{
		LuaDLL.luaL_error(L, "GrassManager class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(GrassManager);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetInteractivePos(IntPtr L)
	{
		// Only one argument is allowed because SetInteractivePos is static. Scripts must call
		// GrassManager.SetInteractivePos(v); colon syntax would pass two values and fail this
		// check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Vector4 arg0 = LuaScriptMgr.GetVector4(L, 1);
		GrassManager.SetInteractivePos(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Values that aren't UnityEngine.Object become null, so they compare equal to each other
		// and to destroyed objects.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
