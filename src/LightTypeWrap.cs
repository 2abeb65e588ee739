/*
 * Publishes LightType to Lua as a library table named UnityEngine.LightType, using the static
 * enums array built once per process. Each named member has its own getter that pushes that single
 * value. IntToEnum converts a script number back into the enum. Register must run on a Lua state
 * before its scripts can use the table.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the LightType enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class LightTypeWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSpot(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.LightType.Spot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDirectional(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.LightType.Directional);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPoint(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.LightType.Point);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetArea(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.LightType.Area);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-number argument, and the int cast drops the fraction
		// toward zero, so 2.9 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast checks no range, so an integer with no named member still comes back as a
		// LightType value.
		UnityEngine.LightType o = (UnityEngine.LightType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Spot", GetSpot),
		new LuaMethod("Directional", GetDirectional),
		new LuaMethod("Point", GetPoint),
		new LuaMethod("Area", GetArea),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.LightType", typeof(UnityEngine.LightType), enums);
	}
}
