/*
 * Exposes ObstacleAvoidanceType to Lua: the enums table pairs each member's name with a function
 * that pushes that member and returns one result, IntToEnum maps a number back, and Register hands
 * the table to LuaScriptMgr under the full dotted name.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the ObstacleAvoidanceType enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class UnityEngine_AI_ObstacleAvoidanceTypeWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetNoObstacleAvoidance(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AI.ObstacleAvoidanceType.NoObstacleAvoidance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLowQualityObstacleAvoidance(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AI.ObstacleAvoidanceType.LowQualityObstacleAvoidance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMedQualityObstacleAvoidance(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AI.ObstacleAvoidanceType.MedQualityObstacleAvoidance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGoodQualityObstacleAvoidance(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AI.ObstacleAvoidanceType.GoodQualityObstacleAvoidance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHighQualityObstacleAvoidance(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AI.ObstacleAvoidanceType.HighQualityObstacleAvoidance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// A non-number argument reads as 0 from lua_tonumber, and the cast drops any fraction
		// toward zero, so 2.7 gives 2 and -0.5 gives 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// No range check follows: a number that names no member still becomes an
		// ObstacleAvoidanceType value.
		UnityEngine.AI.ObstacleAvoidanceType o = (UnityEngine.AI.ObstacleAvoidanceType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Each name string matches the member its function pushes, so a script writes the same member
	/// name as C# code.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("NoObstacleAvoidance", GetNoObstacleAvoidance),
		new LuaMethod("LowQualityObstacleAvoidance", GetLowQualityObstacleAvoidance),
		new LuaMethod("MedQualityObstacleAvoidance", GetMedQualityObstacleAvoidance),
		new LuaMethod("GoodQualityObstacleAvoidance", GetGoodQualityObstacleAvoidance),
		new LuaMethod("HighQualityObstacleAvoidance", GetHighQualityObstacleAvoidance),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AI.ObstacleAvoidanceType", typeof(UnityEngine.AI.ObstacleAvoidanceType), enums);
	}
}
