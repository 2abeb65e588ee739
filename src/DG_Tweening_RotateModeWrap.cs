/*
 * Exposes the four RotateMode members, Fast, FastBeyond360, WorldAxisAdd and LocalAxisAdd, to Lua,
 * each through its own getter, with IntToEnum turning a number into a RotateMode.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the RotateMode enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class DG_Tweening_RotateModeWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFast(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.RotateMode.Fast);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFastBeyond360(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.RotateMode.FastBeyond360);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetWorldAxisAdd(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.RotateMode.WorldAxisAdd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLocalAxisAdd(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.RotateMode.LocalAxisAdd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Slot 1 is read without a type check: lua_tonumber gives 0 for a value that is not a
		// number, and a fraction such as 3.5 truncates to 3.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		DG.Tweening.RotateMode o = (DG.Tweening.RotateMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// This array is what RegisterLib receives, so a new member needs both a getter above and an
	/// entry here.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Fast", GetFast),
		new LuaMethod("FastBeyond360", GetFastBeyond360),
		new LuaMethod("WorldAxisAdd", GetWorldAxisAdd),
		new LuaMethod("LocalAxisAdd", GetLocalAxisAdd),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "DG.Tweening.RotateMode", typeof(DG.Tweening.RotateMode), enums);
	}
}
