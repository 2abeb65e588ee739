/*
 * Exposes four Ease members, Linear, InQuad, OutQuad and InOutQuad, as Lua getters, plus
 * IntToEnum. All of them are listed in the static enums array that Register hands to RegisterLib.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the Ease enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class DG_Tweening_EaseWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLinear(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.Ease.Linear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInQuad(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.Ease.InQuad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetOutQuad(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.Ease.OutQuad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInOutQuad(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.Ease.InOutQuad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The double from lua_tonumber truncates toward zero, so 2.9 becomes 2; an argument that
		// is neither a number nor a numeric string reads as 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// Nothing checks the value against the four registered names: any integer becomes an Ease,
		// including values that have no getter here.
		DG.Tweening.Ease o = (DG.Tweening.Ease)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Linear", GetLinear),
		new LuaMethod("InQuad", GetInQuad),
		new LuaMethod("OutQuad", GetOutQuad),
		new LuaMethod("InOutQuad", GetInOutQuad),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "DG.Tweening.Ease", typeof(DG.Tweening.Ease), enums);
	}
}
