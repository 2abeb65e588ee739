/*
 * Registers the LuaHelper class table. New always raises an error, GetResManager and
 * GetPanelManager take no arguments and push whatever LuaHelper returns, and __eq compares with
 * Equals, treating nil as equal only to nil. PanelManager reaches the resource manager through the
 * same LuaHelper.GetResManager.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for SimpleFramework.LuaHelper: scripts get the class table, its type and equality and
/// the running resource and panel managers.
/// </summary>
public class SimpleFramework_LuaHelperWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetResManager", GetResManager),
			new LuaMethod("GetPanelManager", GetPanelManager),
			new LuaMethod("New", _CreateLuaHelper),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "SimpleFramework.LuaHelper", typeof(SimpleFramework.LuaHelper), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaHelper(IntPtr L)
	{
		LuaDLL.luaL_error(L, "LuaHelper class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(SimpleFramework.LuaHelper);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResManager(IntPtr L)
	{
		// A colon call such as LuaHelper:GetResManager() passes the table as argument 1 and fails
		// this zero-count check, so scripts call it with a dot.
		LuaScriptMgr.CheckArgsCount(L, 0);
		SimpleFramework.Manager.ResourceManager o = SimpleFramework.LuaHelper.GetResManager();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPanelManager(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// GetPanelManager needs the same dot call; the returned PanelManager is pushed as one
		// value, and the method returns a count of 1.
		SimpleFramework.Manager.PanelManager o = SimpleFramework.LuaHelper.GetPanelManager();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		object arg0 = LuaScriptMgr.GetLuaObject(L, 1);
		object arg1 = LuaScriptMgr.GetLuaObject(L, 2);
		// A nil first operand equals only a nil second; otherwise the first object's Equals
		// decides.
		bool o = arg0 == null ? arg1 == null : arg0.Equals(arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
