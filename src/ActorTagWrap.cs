/*
 * Bridges ActorTag components to Lua, exposing _actorType, _actorTemplateID, _actorID and
 * _actorID2 as readable and writable members. Register pairs each name with a getter and a setter.
 * RegisterLib installs them under the Lua name ActorTag together with New, GetClassType and __eq,
 * with MonoBehaviour as the base type. Every accessor first resolves the object at stack slot 1
 * and raises an error naming the field if that object is null. Setters take the new value from
 * slot 3 and store it through an int cast.
 */
using System;
using LuaInterface;

public class ActorTagWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateActorTag),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// The strings here are the names Lua scripts index. Renaming a C# field therefore means
		// updating this string and the matching error messages in that field's getter and setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("_actorType", get__actorType, set__actorType),
			new LuaField("_actorTemplateID", get__actorTemplateID, set__actorTemplateID),
			new LuaField("_actorID", get__actorID, set__actorID),
			new LuaField("_actorID2", get__actorID2, set__actorID2),
		};

		LuaScriptMgr.RegisterLib(L, "ActorTag", typeof(ActorTag), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateActorTag(IntPtr L)
	{
		// Raises an error instead of creating an instance, so ActorTag objects cannot be built
		// from Lua through New.
		LuaDLL.luaL_error(L, "ActorTag class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the static classType field declared at the end of the class, which gives Lua the
		// System.Type of ActorTag.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__actorType(IntPtr L)
	{
		// GetLuaObject returns the C# object behind the Lua value in slot 1. The direct cast lets
		// null through to the check below, but it would throw InvalidCastException for a non-null
		// object of another type.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActorTag obj = (ActorTag)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 that did not map to an ActorTag is reported as an unknown member,
			// while nil or any other value is reported as indexing a nil value.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _actorType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _actorType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._actorType);
		// Returning 1 tells Lua that one result, the pushed field value, is on the stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__actorTemplateID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActorTag obj = (ActorTag)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _actorTemplateID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _actorTemplateID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._actorTemplateID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__actorID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActorTag obj = (ActorTag)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _actorID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _actorID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._actorID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__actorID2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActorTag obj = (ActorTag)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _actorID2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _actorID2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._actorID2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__actorType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActorTag obj = (ActorTag)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _actorType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _actorType on a nil value");
			}
		}
		// Slot 3 holds the assigned value, and the int cast drops any fraction, so assigning 7.9
		// stores 7.
		obj._actorType = (int)LuaScriptMgr.GetNumber(L, 3);
		// Returns 0 because an assignment hands no results back to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__actorTemplateID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActorTag obj = (ActorTag)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _actorTemplateID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _actorTemplateID on a nil value");
			}
		}
		// Uses the same conversion as _actorType: the cast truncates toward zero, so -2.5 is
		// stored as -2.
		obj._actorTemplateID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__actorID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActorTag obj = (ActorTag)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _actorID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _actorID on a nil value");
			}
		}
		obj._actorID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__actorID2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActorTag obj = (ActorTag)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _actorID2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _actorID2 on a nil value");
			}
		}
		obj._actorID2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// __eq must receive exactly two operands, and CheckArgsCount enforces that before either
		// slot is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses Unity's overloaded ==, so a destroyed object equals null, and two values that are
		// not UnityEngine.Object (both null after the as casts) compare true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	static Type classType = typeof(ActorTag);
}
