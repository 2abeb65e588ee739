/*
 * Exposes SendMessageOptions to Lua as a table of getter functions. Each getter pushes one enum
 * value, IntToEnum converts a Lua number, and Register hands the table to RegisterLib without a
 * base type.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the SendMessageOptions enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class SendMessageOptionsWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRequireReceiver(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SendMessageOptions.RequireReceiver);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDontRequireReceiver(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SendMessageOptions.DontRequireReceiver);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber returns a double, and the int cast truncates toward zero, so 1.9 becomes 1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The enum cast does not check the range, so an int with no named member still becomes a
		// SendMessageOptions value.
		UnityEngine.SendMessageOptions o = (UnityEngine.SendMessageOptions)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("RequireReceiver", GetRequireReceiver),
		new LuaMethod("DontRequireReceiver", GetDontRequireReceiver),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		// This overload of RegisterLib takes only the method table, so no fields or base type are
		// given.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.SendMessageOptions", typeof(UnityEngine.SendMessageOptions), enums);
	}
}
