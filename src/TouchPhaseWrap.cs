/*
 * Exposes the five TouchPhase members to Lua as functions that each push a fixed value, plus
 * IntToEnum to turn a number into a TouchPhase. Register passes the static enums array as the
 * whole table.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the TouchPhase enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class TouchPhaseWrap
{
	/// <summary>
	/// Each getter pushes its constant and returns 1 because it leaves one result; the four getters
	/// that follow work the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBegan(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchPhase.Began);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMoved(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchPhase.Moved);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetStationary(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchPhase.Stationary);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEnded(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchPhase.Ended);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCanceled(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchPhase.Canceled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The first argument is truncated by the int cast, so 2.9 becomes 2. Nothing checks the
		// range, so a value with no named member still converts.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.TouchPhase o = (UnityEngine.TouchPhase)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Lua names match the member names, and IntToEnum is registered alongside them in the same
	/// table.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Began", GetBegan),
		new LuaMethod("Moved", GetMoved),
		new LuaMethod("Stationary", GetStationary),
		new LuaMethod("Ended", GetEnded),
		new LuaMethod("Canceled", GetCanceled),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		// This overload receives only the method array, with no fields and no base type.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.TouchPhase", typeof(UnityEngine.TouchPhase), enums);
	}
}
