/*
 * Binds ObjectTraceManager with System.Object as its base type. Four callbacks check the argument
 * count and then forward straight to the static Reset, AddTrace, Snapshot and SnapshotToFile. New
 * builds an instance only when it is called with no arguments. The binding keeps no state of its
 * own beyond the cached Type.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Binding for ObjectTraceManager: its static trace and snapshot calls.
/// </summary>
public class ObjectTraceManagerWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Reset", Reset),
			new LuaMethod("AddTrace", AddTrace),
			new LuaMethod("Snapshot", Snapshot),
			new LuaMethod("SnapshotToFile", SnapshotToFile),
			new LuaMethod("New", _CreateObjectTraceManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "ObjectTraceManager", typeof(ObjectTraceManager), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateObjectTraceManager(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Zero arguments builds a new instance and pushes it as the one result. Any count above
		// zero raises a Lua error, for example ObjectTraceManager.New(1).
		if (count == 0)
		{
			ObjectTraceManager obj = new ObjectTraceManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: ObjectTraceManager.New");
		}

		return 0;
	}

	static Type classType = typeof(ObjectTraceManager);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		ObjectTraceManager.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddTrace(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The second argument goes on typed only as object, with no further check here.
		object arg1 = LuaScriptMgr.GetVarObject(L, 2);
		ObjectTraceManager.AddTrace(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Snapshot(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		List<string> o = ObjectTraceManager.Snapshot(arg0);
		// The List<string> from Snapshot is turned into an array before it is pushed, so the
		// script gets one result.
		LuaScriptMgr.PushArray(L, o.ToArray());
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SnapshotToFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		ObjectTraceManager.SnapshotToFile(arg0);
		return 0;
	}
}
