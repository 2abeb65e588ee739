/*
 * Exposes the two Space members to Lua as functions that each push a fixed value, along with
 * IntToEnum to convert a number into a Space value.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the Space enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class SpaceWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetWorld(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Space.World);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSelf(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Space.Self);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The Lua number is truncated toward zero by the int cast, so 1.8 becomes 1. Nothing
		// checks the range, so a number with no named member still gives a Space value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.Space o = (UnityEngine.Space)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Each entry maps a Lua name to its getter. The table is static and shared by every Register
	/// call.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("World", GetWorld),
		new LuaMethod("Self", GetSelf),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		// This overload takes only the method array, with no fields and no base type.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Space", typeof(UnityEngine.Space), enums);
	}
}
