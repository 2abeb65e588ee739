/*
 * Exposes UnityEngine.CameraClearFlags to Lua. The enums table maps Skybox, Color, SolidColor,
 * Depth and Nothing to getters that each push that value, and IntToEnum converts a script number;
 * Register installs the table under the full enum name.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the CameraClearFlags enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class CameraClearFlagsWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSkybox(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.CameraClearFlags.Skybox);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetColor(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.CameraClearFlags.Color);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSolidColor(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.CameraClearFlags.SolidColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDepth(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.CameraClearFlags.Depth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetNothing(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.CameraClearFlags.Nothing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber returns a double, and the cast truncates toward zero, so 3.8 becomes 3. The
		// enum cast does no range check, so an unnamed number still yields a value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.CameraClearFlags o = (UnityEngine.CameraClearFlags)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Each string is the name registered for its callback, and IntToEnum sits in the same table as
	/// the member getters.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Skybox", GetSkybox),
		new LuaMethod("Color", GetColor),
		new LuaMethod("SolidColor", GetSolidColor),
		new LuaMethod("Depth", GetDepth),
		new LuaMethod("Nothing", GetNothing),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.CameraClearFlags", typeof(UnityEngine.CameraClearFlags), enums);
	}
}
