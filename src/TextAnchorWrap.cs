/*
 * Exposes the nine TextAnchor members to Lua, each as a function that pushes a fixed value,
 * together with IntToEnum for numbers. Register hands over the static enums array, so scripts read
 * a member by calling its entry.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the TextAnchor enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class TextAnchorWrap
{
	/// <summary>
	/// Every getter ignores its arguments, pushes one constant and reports one result. The other
	/// eight getters follow the same pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUpperLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextAnchor.UpperLeft);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUpperCenter(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextAnchor.UpperCenter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUpperRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextAnchor.UpperRight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMiddleLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextAnchor.MiddleLeft);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMiddleCenter(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextAnchor.MiddleCenter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMiddleRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextAnchor.MiddleRight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLowerLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextAnchor.LowerLeft);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLowerCenter(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextAnchor.LowerCenter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLowerRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextAnchor.LowerRight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber reads the first argument, and the int cast truncates it, so 3.7 becomes 3.
		// No range check is made, so a number with no named member, such as 20, still yields a
		// TextAnchor value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.TextAnchor o = (UnityEngine.TextAnchor)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The array holds nine member getters followed by IntToEnum. Each Lua name matches the member
	/// it pushes, so adding a member means adding both a getter and an entry here.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("UpperLeft", GetUpperLeft),
		new LuaMethod("UpperCenter", GetUpperCenter),
		new LuaMethod("UpperRight", GetUpperRight),
		new LuaMethod("MiddleLeft", GetMiddleLeft),
		new LuaMethod("MiddleCenter", GetMiddleCenter),
		new LuaMethod("MiddleRight", GetMiddleRight),
		new LuaMethod("LowerLeft", GetLowerLeft),
		new LuaMethod("LowerCenter", GetLowerCenter),
		new LuaMethod("LowerRight", GetLowerRight),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		// Only the method array is passed to this overload; no field list or base type is given.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.TextAnchor", typeof(UnityEngine.TextAnchor), enums);
	}
}
