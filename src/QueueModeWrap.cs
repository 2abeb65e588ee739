/*
 * Exposes UnityEngine.QueueMode as a Lua table with CompleteOthers, PlayNow and IntToEnum, each a
 * callback that pushes one enum value. The table comes from the static enums array passed to
 * RegisterLib.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the QueueMode enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class QueueModeWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCompleteOthers(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.QueueMode.CompleteOthers);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlayNow(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.QueueMode.PlayNow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The number is truncated toward zero and cast with no check, so an integer outside the
		// named members still yields a QueueMode.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.QueueMode o = (UnityEngine.QueueMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("CompleteOthers", GetCompleteOthers),
		new LuaMethod("PlayNow", GetPlayNow),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.QueueMode", typeof(UnityEngine.QueueMode), enums);
	}
}
