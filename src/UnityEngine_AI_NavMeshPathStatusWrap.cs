/*
 * Exposes NavMeshPathStatus to Lua as a table of named functions, each pushing its member and
 * returning one result, plus IntToEnum to turn a number back into the enum.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the NavMeshPathStatus enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class UnityEngine_AI_NavMeshPathStatusWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPathComplete(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AI.NavMeshPathStatus.PathComplete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPathPartial(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AI.NavMeshPathStatus.PathPartial);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPathInvalid(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AI.NavMeshPathStatus.PathInvalid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber reads a non-number as 0, and the int cast truncates toward zero, so 1.9
		// becomes 1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The enum cast does no range check: a number matching no member still yields a
		// NavMeshPathStatus value.
		UnityEngine.AI.NavMeshPathStatus o = (UnityEngine.AI.NavMeshPathStatus)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("PathComplete", GetPathComplete),
		new LuaMethod("PathPartial", GetPathPartial),
		new LuaMethod("PathInvalid", GetPathInvalid),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AI.NavMeshPathStatus", typeof(UnityEngine.AI.NavMeshPathStatus), enums);
	}
}
