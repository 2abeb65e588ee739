/*
 * Builds the Lua class table for SystemInfo, with System.Object as its base. New always raises an
 * error, GetClassType pushes the cached Type, and __eq compares values with null checks and
 * Equals.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.SystemInfo: scripts get the class table, its type and equality; members come from its base.
/// </summary>
public class SystemInfoWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSystemInfo),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "UnityEngine.SystemInfo", typeof(UnityEngine.SystemInfo), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSystemInfo(IntPtr L)
	{
		// No constructor is offered, so the class table is the only thing scripts get.
		LuaDLL.luaL_error(L, "SystemInfo class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(UnityEngine.SystemInfo);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		object arg0 = LuaScriptMgr.GetLuaObject(L, 1);
		object arg1 = LuaScriptMgr.GetLuaObject(L, 2);
		// Null equals only null. For any other pair, the first value's Equals gives the answer.
		bool o = arg0 == null ? arg1 == null : arg0.Equals(arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
