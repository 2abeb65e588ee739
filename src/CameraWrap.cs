using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Camera: scripts get the class table, its type and equality and the
/// static main; other members come from its base.
/// </summary>
public class CameraWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCamera),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// main is static and read-only, read on the class table: Camera.main.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("main", get_main, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Camera", typeof(UnityEngine.Camera), regs, fields, typeof(UnityEngine.Behaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCamera(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Camera class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(UnityEngine.Camera);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_main(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Camera.main);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
