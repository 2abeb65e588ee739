using System;
using LuaInterface;

/// <summary>
/// Lua binding for the eGUIMove enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class eGUIMoveWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		eGUIMove o = (eGUIMove)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "eGUIMove", typeof(eGUIMove), enums);
	}
}
