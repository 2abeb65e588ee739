/*
 * Turns UnityEngine.RenderMode into a Lua table with three named getters plus IntToEnum. Each
 * getter ignores its arguments and pushes one fixed enum value. Register gives RegisterLib only
 * the name, the Type and the enums array.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the RenderMode enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class RenderModeWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetScreenSpaceOverlay(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderMode.ScreenSpaceOverlay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetScreenSpaceCamera(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderMode.ScreenSpaceCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetWorldSpace(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderMode.WorldSpace);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// A non-number reads as 0 and a fraction is dropped toward zero, so 2.9 becomes 2 before
		// the unchecked cast to RenderMode.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.RenderMode o = (UnityEngine.RenderMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("ScreenSpaceOverlay", GetScreenSpaceOverlay),
		new LuaMethod("ScreenSpaceCamera", GetScreenSpaceCamera),
		new LuaMethod("WorldSpace", GetWorldSpace),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.RenderMode", typeof(UnityEngine.RenderMode), enums);
	}
}
