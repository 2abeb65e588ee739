/*
 * Exposes PanelManager to Lua. Register lists the Lua-callable methods and registers them under
 * the class's full name. Each callback reads its arguments from the Lua stack at L and returns how
 * many values it pushed back.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for SimpleFramework.Manager.PanelManager: scripts get the class table, its type and
/// equality and CreatePanel; other members come from its base.
/// </summary>
public class SimpleFramework_Manager_PanelManagerWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CreatePanel", CreatePanel),
			new LuaMethod("New", _CreatePanelManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[0];

		// Passing MonoBehaviour as the base type is what gives scripts the inherited members,
		// since the fields array is empty.
		LuaScriptMgr.RegisterLib(L, "SimpleFramework.Manager.PanelManager", typeof(SimpleFramework.Manager.PanelManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePanelManager(IntPtr L)
	{
		// Scripts can't build a PanelManager with New; calling it raises a Lua error.
		LuaDLL.luaL_error(L, "PanelManager class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(SimpleFramework.Manager.PanelManager);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>(self, abName, assetName, func): func is called with the panel once it is made.</summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreatePanel(IntPtr L)
	{
		// Four values are required, with self at index 1.
		LuaScriptMgr.CheckArgsCount(L, 4);
		SimpleFramework.Manager.PanelManager obj = (SimpleFramework.Manager.PanelManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SimpleFramework.Manager.PanelManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 4);
		obj.CreatePanel(arg0, arg1, arg2);
		// Nothing is returned to the script; the panel reaches it only through the callback.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Values that aren't Unity objects become null through the as casts, and the comparison
		// uses UnityEngine.Object's overloaded ==.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
