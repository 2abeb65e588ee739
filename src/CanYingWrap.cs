/*
 * Exposes the Unity component CanYing to Lua scripts. Register builds a table of callable methods
 * and a table of property accessors, then hands both to LuaScriptMgr.RegisterLib under the Lua
 * name CanYing, with MonoBehaviour as the base type. Each callback takes the Lua state, reads its
 * arguments from fixed stack slots and returns how many values it pushed back. Lua cannot create
 * instances, so a CanYing must already exist before scripts can read or write interval, lifeCycle
 * and _canYingMgr or call InitCanYingMgr.
 */
using System;
using LuaInterface;
using UnityEngine;

public class CanYingWrap
{
	public static void Register(IntPtr L)
	{
		// Methods are visible in Lua under the quoted names, and the __eq entry makes the Lua ==
		// operator on two CanYing values run Lua_Eq.
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("InitCanYingMgr", new LuaCSFunction(CanYingWrap.InitCanYingMgr)),
			new LuaMethod("New", new LuaCSFunction(CanYingWrap._CreateCanYing)),
			new LuaMethod("GetClassType", new LuaCSFunction(CanYingWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(CanYingWrap.Lua_Eq))
		};
		// Each field pairs a getter and a setter, so all three members are both readable and
		// writable from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("interval", new LuaCSFunction(CanYingWrap.get_interval), new LuaCSFunction(CanYingWrap.set_interval)),
			new LuaField("lifeCycle", new LuaCSFunction(CanYingWrap.get_lifeCycle), new LuaCSFunction(CanYingWrap.set_lifeCycle)),
			new LuaField("_canYingMgr", new LuaCSFunction(CanYingWrap.get__canYingMgr), new LuaCSFunction(CanYingWrap.set__canYingMgr))
		};
		LuaScriptMgr.RegisterLib(L, "CanYing", typeof(CanYing), reg, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCanYing(IntPtr L)
	{
		// Calling New from Lua always raises this error, so no CanYing is ever built through this
		// binding.
		LuaDLL.luaL_error(L, "CanYing class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, CanYingWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_interval(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CanYing canYing = (CanYing)luaObject;
		// A null self means slot 1 did not hold a CanYing. A Lua table gets the unknown-member
		// message, and any other value, such as nil, gets the nil-index message.
		if (canYing == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name interval");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index interval on a nil value");
			}
		}
		// The float is pushed back as a Lua number.
		LuaScriptMgr.Push(L, canYing.interval);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lifeCycle(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CanYing canYing = (CanYing)luaObject;
		if (canYing == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lifeCycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lifeCycle on a nil value");
			}
		}
		LuaScriptMgr.Push(L, canYing.lifeCycle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__canYingMgr(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CanYing canYing = (CanYing)luaObject;
		if (canYing == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _canYingMgr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _canYingMgr on a nil value");
			}
		}
		// The manager is pushed as an object reference with PushObject, not as a plain value with
		// Push.
		LuaScriptMgr.PushObject(L, canYing._canYingMgr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_interval(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CanYing canYing = (CanYing)luaObject;
		if (canYing == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name interval");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index interval on a nil value");
			}
		}
		// Slot 1 is the target, slot 2 is left unread, and the new value comes from slot 3. The
		// Lua double is narrowed to float, so 0.1 is stored as the nearest float value.
		canYing.interval = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lifeCycle(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CanYing canYing = (CanYing)luaObject;
		if (canYing == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lifeCycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lifeCycle on a nil value");
			}
		}
		// The same slot layout and float narrowing as set_interval apply here.
		canYing.lifeCycle = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__canYingMgr(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CanYing canYing = (CanYing)luaObject;
		if (canYing == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _canYingMgr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _canYingMgr on a nil value");
			}
		}
		// Slot 3 is read as a CanYingManager and replaces the component's current manager
		// reference.
		canYing._canYingMgr = (CanYingManager)LuaScriptMgr.GetNetObject(L, 3, typeof(CanYingManager));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitCanYingMgr(IntPtr L)
	{
		// Exactly three stack values are required: the CanYing self, a count and a Material.
		LuaScriptMgr.CheckArgsCount(L, 3);
		CanYing canYing = (CanYing)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CanYing");
		// The Lua number is truncated toward zero, so 4.9 becomes 4 before it reaches the
		// component.
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		Material material = (Material)((object)LuaScriptMgr.GetUnityObject(L, 3, typeof(Material)));
		canYing.InitCanYingMgr(num, material);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both sides are compared with Unity's overloaded ==, which treats a destroyed object as
		// equal to null. A value that is not a UnityEngine.Object becomes null through the as
		// cast.
		bool flag = x == y;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	/// <summary>
	/// GetClassType pushes this Type so Lua code can get the CLR type of the bound class.
	/// </summary>
	private static Type classType = typeof(CanYing);
}
