/*
 * Exposes UnityEngine.UI.UIEffectNode to Lua scripts by registering static callbacks with
 * LuaScriptMgr under the Lua name "UnityEngine.UI.UIEffectNode". Register must run first: it binds
 * eight methods plus the constructor, type lookup and equality entries, and eight fields each
 * backed by a get_/set_ pair. Every callback reads its arguments from the Lua stack in L, with the
 * target object in slot 1, and forwards to the C# component. Each callback returns how many values
 * it pushed back to Lua: 1 for getters, GetClassType and equality, 0 otherwise.
 */
using System;
using UnityEngine;
using LuaInterface;

public class UnityEngine_UI_UIEffectNodeWrap
{
	/// <summary>
	/// Builds the method and field tables and hands them to LuaScriptMgr.RegisterLib, passing
	/// UIBehaviour as the base type so members not listed here are looked up on that registered
	/// parent.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// "New" maps to a callback that only raises an error, and "__eq" sets the Lua equality
		// metamethod, so two script references to one component compare equal.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("StartTimer", StartTimer),
			new LuaMethod("StopTimer", StopTimer),
			new LuaMethod("TimerUpdate", TimerUpdate),
			new LuaMethod("SetEffectData", SetEffectData),
			new LuaMethod("SetEffectDuration", SetEffectDuration),
			new LuaMethod("SetEffectScale", SetEffectScale),
			new LuaMethod("SetRelateDepth", SetRelateDepth),
			new LuaMethod("SetLuaFuncParam", SetLuaFuncParam),
			new LuaMethod("New", _CreateUnityEngine_UI_UIEffectNode),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field pairs a getter that pushes one value with a setter that reads the new value
		// from stack slot 3.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("EffectID", get_EffectID, set_EffectID),
			new LuaField("ABPath", get_ABPath, set_ABPath),
			new LuaField("ABName", get_ABName, set_ABName),
			new LuaField("LocalScale", get_LocalScale, set_LocalScale),
			new LuaField("LifeTime", get_LifeTime, set_LifeTime),
			new LuaField("TimeScale", get_TimeScale, set_TimeScale),
			new LuaField("RelateDepth", get_RelateDepth, set_RelateDepth),
			new LuaField("LuaEffectItem", get_LuaEffectItem, set_LuaEffectItem),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.UIEffectNode", typeof(UnityEngine.UI.UIEffectNode), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_UIEffectNode(IntPtr L)
	{
		// No instance can be made from Lua; scripts must obtain an existing component from the
		// scene.
		LuaDLL.luaL_error(L, "UnityEngine.UI.UIEffectNode class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached once so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(UnityEngine.UI.UIEffectNode);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EffectID(IntPtr L)
	{
		// Slot 1 holds the indexed object; if it is not a UIEffectNode, the cast gives null or
		// throws.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			// On a null target, the Lua type of slot 1 picks the message: a table means the member
			// name was not found on a Lua table, and anything else is reported as indexing a nil
			// value.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EffectID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EffectID on a nil value");
			}
		}

		// Pushes the current EffectID as one Lua value, matching the return of 1.
		LuaScriptMgr.Push(L, self.EffectID);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ABPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ABPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ABPath on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.ABPath);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ABName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ABName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ABName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.ABName);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LocalScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LocalScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LocalScale on a nil value");
			}
		}

		// LocalScale goes to Lua as a number; set_LocalScale narrows that number back to float.
		LuaScriptMgr.Push(L, self.LocalScale);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LifeTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LifeTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LifeTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.LifeTime);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TimeScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TimeScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TimeScale on a nil value");
			}
		}

		// TimeScale is pushed as the value the component holds, which set_TimeScale assigns from a
		// Lua boolean.
		LuaScriptMgr.Push(L, self.TimeScale);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RelateDepth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RelateDepth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RelateDepth on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.RelateDepth);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LuaEffectItem(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LuaEffectItem");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LuaEffectItem on a nil value");
			}
		}

		// Pushes the Lua table held by the component, so scripts receive the table that
		// set_LuaEffectItem stored.
		LuaScriptMgr.Push(L, self.LuaEffectItem);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EffectID(IntPtr L)
	{
		// Setters use the same null handling as getters, with the same two messages chosen by the
		// Lua type of slot 1.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EffectID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EffectID on a nil value");
			}
		}

		// Slot 3 is read because, as in a Lua __newindex call, slot 2 holds the field name. The
		// cast from a Lua number to Int32 truncates toward zero: 2.9 becomes 2 and -1.5 becomes
		// -1.
		self.EffectID = (System.Int32)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ABPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ABPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ABPath on a nil value");
			}
		}

		// The Lua value in slot 3 is converted by LuaScriptMgr.GetString and assigned without
		// further checks.
		self.ABPath = LuaScriptMgr.GetString(L, 3);

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ABName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ABName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ABName on a nil value");
			}
		}

		self.ABName = LuaScriptMgr.GetString(L, 3);

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LocalScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LocalScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LocalScale on a nil value");
			}
		}

		// The Lua number is a double; casting to float can drop precision, so 0.1 is stored as the
		// nearest float.
		self.LocalScale = (float)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LifeTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LifeTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LifeTime on a nil value");
			}
		}

		self.LifeTime = (float)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TimeScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TimeScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TimeScale on a nil value");
			}
		}

		// TimeScale is set from a Lua boolean, not a number, so a script must assign true or
		// false.
		self.TimeScale = LuaScriptMgr.GetBoolean(L, 3);

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RelateDepth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RelateDepth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RelateDepth on a nil value");
			}
		}

		// Same truncation as EffectID: a depth of 3.7 from Lua is stored as 3.
		self.RelateDepth = (System.Int32)LuaScriptMgr.GetNumber(L, 3);

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LuaEffectItem(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIEffectNode self = (UnityEngine.UI.UIEffectNode)o;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LuaEffectItem");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LuaEffectItem on a nil value");
			}
		}

		// Stores a LuaTable reference from slot 3; the component keeps that handle after the call.
		self.LuaEffectItem = LuaScriptMgr.GetLuaTable(L, 3);

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartTimer(IntPtr L)
	{
		// Exactly one argument, the component itself, is expected, as with a colon call such as
		// node:StartTimer().
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf fetches slot 1 and checks it against the named type, so a wrong self
		// raises a Lua error before the call.
		UnityEngine.UI.UIEffectNode obj = (UnityEngine.UI.UIEffectNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.UIEffectNode");
		obj.StartTimer();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopTimer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.UIEffectNode obj = (UnityEngine.UI.UIEffectNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.UIEffectNode");
		obj.StopTimer();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TimerUpdate(IntPtr L)
	{
		// TimerUpdate is exposed so Lua can drive the timer step directly; no update is scheduled
		// from this binding.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.UIEffectNode obj = (UnityEngine.UI.UIEffectNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.UIEffectNode");
		obj.TimerUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEffectData(IntPtr L)
	{
		// The overload is chosen only by the stack size, self included, with no argument type
		// checks.
		int count = LuaDLL.lua_gettop(L);

		// Four slots mean self plus id, two strings: node:SetEffectData(5, "a", "b") gives count
		// 4.
		if (count == 4)
		{
			UnityEngine.UI.UIEffectNode obj = (UnityEngine.UI.UIEffectNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.UIEffectNode");
			System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			// Both string arguments go through GetLuaString.
			System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
			System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
			obj.SetEffectData(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 6)
		{
			UnityEngine.UI.UIEffectNode obj = (UnityEngine.UI.UIEffectNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.UIEffectNode");
			System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
			System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
			System.Single arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
			System.Boolean arg4 = LuaScriptMgr.GetBoolean(L, 6);
			obj.SetEffectData(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}

		// Any other count, such as 5 when the boolean is left out, ends here with a Lua error.
		LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.UI.UIEffectNode.SetEffectData");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEffectDuration(IntPtr L)
	{
		// Self plus two arguments: a duration narrowed to float and a boolean flag.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.UI.UIEffectNode obj = (UnityEngine.UI.UIEffectNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.UIEffectNode");
		System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetEffectDuration(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEffectScale(IntPtr L)
	{
		// Self plus one number, narrowed from double to float before SetEffectScale.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.UIEffectNode obj = (UnityEngine.UI.UIEffectNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.UIEffectNode");
		System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetEffectScale(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRelateDepth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.UIEffectNode obj = (UnityEngine.UI.UIEffectNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.UIEffectNode");
		// The depth is truncated to Int32 the same way as the RelateDepth setter.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.SetRelateDepth(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLuaFuncParam(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.UIEffectNode obj = (UnityEngine.UI.UIEffectNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.UIEffectNode");
		// The table from slot 2 is passed to the component as a LuaTable reference.
		LuaInterface.LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 2);
		obj.SetLuaFuncParam(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Lua calls __eq with exactly two operands, so the argument count is fixed at 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a UnityEngine.Object into null, so two such
		// values compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This is UnityEngine.Object's overloaded ==, so a destroyed component compares equal to
		// null rather than being checked only by reference.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
