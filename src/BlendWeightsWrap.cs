/*
 * Exposes UnityEngine.BlendWeights to Lua as a table of three getters, OneBone, TwoBones and
 * FourBones, each pushing its enum value, plus IntToEnum to convert a script number.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the BlendWeights enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class BlendWeightsWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetOneBone(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.BlendWeights.OneBone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTwoBones(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.BlendWeights.TwoBones);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFourBones(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.BlendWeights.FourBones);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double that the cast truncates toward zero, so 2.9 gives 2. The
		// enum cast checks no range, so a number with no named member still produces a value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.BlendWeights o = (UnityEngine.BlendWeights)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("OneBone", GetOneBone),
		new LuaMethod("TwoBones", GetTwoBones),
		new LuaMethod("FourBones", GetFourBones),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.BlendWeights", typeof(UnityEngine.BlendWeights), enums);
	}
}
