/*
 * Exposes OffMeshLinkData to Lua as a table with a constructor, its Type and an equality
 * metamethod. Register must run on a state before scripts use the table, and each callback reads
 * its arguments straight off that state's stack.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.AI.OffMeshLinkData: scripts get the class table, its type and equality; members come from its base.
/// </summary>
public class UnityEngine_AI_OffMeshLinkDataWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateOffMeshLinkData),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[0];

		// Unlike the component bindings, this one passes null as the final type argument.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AI.OffMeshLinkData", typeof(UnityEngine.AI.OffMeshLinkData), regs, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateOffMeshLinkData(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments builds a default value; any argument at all leads to the
		// Lua error below.
		if (count == 0)
		{
			UnityEngine.AI.OffMeshLinkData obj = new UnityEngine.AI.OffMeshLinkData();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: OffMeshLinkData.New");
		}

		return 0;
	}

	static Type classType = typeof(UnityEngine.AI.OffMeshLinkData);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		object arg0 = LuaScriptMgr.GetLuaObject(L, 1);
		object arg1 = LuaScriptMgr.GetLuaObject(L, 2);
		// Equals is used rather than ==, since == on two boxed values would compare references.
		// Two null results are equal, and a null and a non-null are not.
		bool o = arg0 == null ? arg1 == null : arg0.Equals(arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
