/*
 * Publishes RectTransform.Axis as the Lua table UnityEngine.RectTransform.Axis. Its Horizontal and
 * Vertical entries each push their enum value, and IntToEnum converts a number. Register hands the
 * enums array to RegisterLib with no fields or base.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the Axis enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class RectTransform_AxisWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHorizontal(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RectTransform.Axis.Horizontal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetVertical(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RectTransform.Axis.Vertical);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Slot 1 is read as a number, truncated to int and cast with no check, so an integer
		// outside the named members still passes through.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.RectTransform.Axis o = (UnityEngine.RectTransform.Axis)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Horizontal", GetHorizontal),
		new LuaMethod("Vertical", GetVertical),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.RectTransform.Axis", typeof(UnityEngine.RectTransform.Axis), enums);
	}
}
