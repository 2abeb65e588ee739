/*
 * Exposes ActorObjectList components to Lua. Register builds the method table and one field,
 * weaponTrail1, whose getter and setter act on the object at Lua stack slot 1, then passes both to
 * LuaScriptMgr.RegisterLib with MonoBehaviour as the base type. New only raises an error, so a Lua
 * script cannot create an instance with it.
 */
using System;
using LuaInterface;

public class ActorObjectListWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateActorObjectList),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("weaponTrail1", get_weaponTrail1, set_weaponTrail1),
		};

		LuaScriptMgr.RegisterLib(L, "ActorObjectList", typeof(ActorObjectList), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateActorObjectList(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ActorObjectList class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_weaponTrail1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActorObjectList obj = (ActorObjectList)o;

		// The message depends on what sits in slot 1: a table that does not resolve to an
		// ActorObjectList gets the unknown-member message, and any other value gets the nil-index
		// message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name weaponTrail1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index weaponTrail1 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.weaponTrail1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_weaponTrail1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActorObjectList obj = (ActorObjectList)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name weaponTrail1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index weaponTrail1 on a nil value");
			}
		}
		// The assigned value is read from stack slot 3 and converted to a GameObject by
		// GetUnityObject.
		obj.weaponTrail1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Values that are not UnityEngine.Object become null through the as casts, and Unity's
		// overloaded == also treats a destroyed object as equal to null, so two such values
		// compare true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	static Type classType = typeof(ActorObjectList);
}
