/*
 * Exposes SoldaRenOper to Lua scripts through LuaInterface. Register builds a table of method
 * callbacks and property accessors and hands it to LuaScriptMgr.RegisterLib under the name
 * "SoldaRenOper", with MonoBehaviour as the base type. Each callback reads its arguments from the
 * Lua stack, calls the matching static or instance member, pushes any result and returns the
 * number of values pushed. Instance members take the object at stack index 1, and setters read the
 * new value from index 3.
 */
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;

public class SoldaRenOperWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[6];
		array[0] = new LuaMethod("SetFunnelPostData", SetFunnelPostData);
		array[1] = new LuaMethod("ReportFunnelData", ReportFunnelData);
		array[2] = new LuaMethod("DoReportFunnelData", DoReportFunnelData);
		array[3] = new LuaMethod("New", _CreateSoldaRenOper);
		array[4] = new LuaMethod("GetClassType", GetClassType);
		// "__eq" is Lua's equality metamethod, so == between two wrapped objects in Lua goes
		// through Lua_Eq.
		array[5] = new LuaMethod("__eq", Lua_Eq);
		LuaMethod[] regs = array;
		LuaField[] array2 = new LuaField[3];
		array2[0] = new LuaField("Instance", get_Instance, set_Instance);
		array2[1] = new LuaField("funnelPostDatas", get_funnelPostDatas, set_funnelPostDatas);
		array2[2] = new LuaField("cpsUploadAddr", get_cpsUploadAddr, set_cpsUploadAddr);
		LuaField[] fields = array2;
		LuaScriptMgr.RegisterLib(L, "SoldaRenOper", typeof(SoldaRenOper), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSoldaRenOper(IntPtr L)
	{
		// Lua cannot construct this type: "New" always raises a Lua error instead of returning an
		// object.
		LuaDLL.luaL_error(L, "SoldaRenOper class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, (UnityEngine.Object)SoldaRenOper.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_funnelPostDatas(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		SoldaRenOper soldaRenOper = (SoldaRenOper)obj;

		// A missing object is reported two ways: a plain table means an unknown member, anything
		// else means a nil receiver. luaL_error raises a Lua error, so the dereference below is
		// not reached.
		if (soldaRenOper == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name funnelPostDatas");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index funnelPostDatas on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, soldaRenOper.funnelPostDatas);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cpsUploadAddr(IntPtr L)
	{
		LuaScriptMgr.Push(L, SoldaRenOper.cpsUploadAddr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Instance(IntPtr L)
	{
		// Setters receive (object, key, value) on the stack, so the value sits at index 3.
		SoldaRenOper.Instance = (SoldaRenOper)LuaScriptMgr.GetUnityObject(L, 3, typeof(SoldaRenOper));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_funnelPostDatas(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		SoldaRenOper soldaRenOper = (SoldaRenOper)obj;

		if (soldaRenOper == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name funnelPostDatas");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index funnelPostDatas on a nil value");
			}
		}

		// The incoming value must convert to Dictionary<string, object>.
		soldaRenOper.funnelPostDatas = (Dictionary<string, object>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<string, object>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cpsUploadAddr(IntPtr L)
	{
		SoldaRenOper.cpsUploadAddr = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFunnelPostData(IntPtr L)
	{
		// Static call, so there is no self: exactly two arguments, key then value.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string key = LuaScriptMgr.GetLuaString(L, 1);
		object objVal = LuaScriptMgr.GetVarObject(L, 2);
		SoldaRenOper.SetFunnelPostData(key, objVal);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReportFunnelData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		// Lua numbers arrive as doubles and the int cast truncates toward zero, e.g. 2.7 becomes
		// 2.
		int dataType = (int)LuaScriptMgr.GetNumber(L, 1);
		string gameId = LuaScriptMgr.GetLuaString(L, 2);
		string extId = LuaScriptMgr.GetLuaString(L, 3);
		string nickName = LuaScriptMgr.GetLuaString(L, 4);
		SoldaRenOper.ReportFunnelData(dataType, gameId, extId, nickName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DoReportFunnelData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		// Instance method, so self takes index 1 and every argument shifts up by one, giving five
		// in total.
		SoldaRenOper soldaRenOper = (SoldaRenOper)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoldaRenOper");
		int dataType = (int)LuaScriptMgr.GetNumber(L, 2);
		string gameId = LuaScriptMgr.GetLuaString(L, 3);
		string extId = LuaScriptMgr.GetLuaString(L, 4);
		string nickName = LuaScriptMgr.GetLuaString(L, 5);
		System.Collections.IEnumerator o = soldaRenOper.DoReportFunnelData(dataType, gameId, extId, nickName);
		// The IEnumerator from the instance method is handed back to Lua as the single result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" casts yield null for values that are not Unity objects. Unity's == operator
		// also treats destroyed objects as null, so two such values compare equal.
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached type that GetClassType pushes to Lua.
	/// </summary>
	static Type classType = typeof(SoldaRenOper);
}
