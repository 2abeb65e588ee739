/*
 * Binds UnityEngine.Collider for Lua with Component as the base; CharacterControllerWrap names
 * Collider as its base, so this binding sits between the two.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Collider: scripts get the class table, its type and equality; members come from its base.
/// </summary>
public class ColliderWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCollider),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// An empty field array, not null, is passed, because the class exposes no properties of
		// its own here.
		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Collider", typeof(UnityEngine.Collider), regs, fields, typeof(UnityEngine.Component));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCollider(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Collider class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(UnityEngine.Collider);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// The count of 2 is checked before stack slots 1 and 2 are read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
