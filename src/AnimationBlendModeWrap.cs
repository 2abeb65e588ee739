/*
 * Exposes UnityEngine.AnimationBlendMode to Lua as a table whose entries push enum values: Blend
 * and Additive, plus IntToEnum to turn a script number into the enum.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the AnimationBlendMode enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class AnimationBlendModeWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBlend(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AnimationBlendMode.Blend);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAdditive(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AnimationBlendMode.Additive);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives a double, and the cast truncates toward zero, so 1.7 becomes 1. The
		// enum cast checks no range, so a number such as 5 still yields a value, one with no named
		// member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.AnimationBlendMode o = (UnityEngine.AnimationBlendMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Blend", GetBlend),
		new LuaMethod("Additive", GetAdditive),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AnimationBlendMode", typeof(UnityEngine.AnimationBlendMode), enums);
	}
}
