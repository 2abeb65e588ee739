/*
 * Turns the UnityEngine.PlayMode enum into a Lua table. Each named member maps to a callback that
 * pushes that value, and IntToEnum converts a number. Register passes the enums array to the
 * four-argument RegisterLib, with no base type or fields.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the PlayMode enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class PlayModeWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetStopSameLayer(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.PlayMode.StopSameLayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetStopAll(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.PlayMode.StopAll);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number, and the cast to int drops any fraction, so 1.7
		// becomes 1. No range check follows.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.PlayMode o = (UnityEngine.PlayMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("StopSameLayer", GetStopSameLayer),
		new LuaMethod("StopAll", GetStopAll),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.PlayMode", typeof(UnityEngine.PlayMode), enums);
	}
}
