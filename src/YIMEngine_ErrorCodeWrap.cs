/*
 * Lets Lua read ErrorCode values. Each named getter pushes one fixed member, IntToEnum turns a
 * number into an ErrorCode, and Register installs all six under "YIMEngine.ErrorCode" from the
 * static enums table.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the ErrorCode enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class YIMEngine_ErrorCodeWrap
{
	/// <summary>
	/// Each getter ignores its arguments and pushes one enum value as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSuccess(IntPtr L)
	{
		LuaScriptMgr.Push(L, YIMEngine.ErrorCode.Success);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetNotInit(IntPtr L)
	{
		LuaScriptMgr.Push(L, YIMEngine.ErrorCode.NotInit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetNotLogin(IntPtr L)
	{
		LuaScriptMgr.Push(L, YIMEngine.ErrorCode.NotLogin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetParamInvalid(IntPtr L)
	{
		LuaScriptMgr.Push(L, YIMEngine.ErrorCode.ParamInvalid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetStatusError(IntPtr L)
	{
		LuaScriptMgr.Push(L, YIMEngine.ErrorCode.StatusError);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a value that is not a number, and the int cast drops the
		// fraction, so 2.7 becomes 2 and -2.7 becomes -2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast accepts any int, even one with no named member.
		YIMEngine.ErrorCode o = (YIMEngine.ErrorCode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pairs each Lua name with its getter; Register hands the whole array to RegisterLib.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Success", GetSuccess),
		new LuaMethod("NotInit", GetNotInit),
		new LuaMethod("NotLogin", GetNotLogin),
		new LuaMethod("ParamInvalid", GetParamInvalid),
		new LuaMethod("StatusError", GetStatusError),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "YIMEngine.ErrorCode", typeof(YIMEngine.ErrorCode), enums);
	}
}
