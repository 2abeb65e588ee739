/*
 * Exposes DependentResource, which RegisterLib registers with UnityEngine.MonoBehaviour as its
 * base type, to Lua scripts through LuaInterface. Register collects method callbacks and field
 * accessors and hands them to LuaScriptMgr.RegisterLib under the Lua name "DependentResource".
 * Each callback reads its arguments from the Lua stack at L, calls the matching C# member, pushes
 * any result, and returns how many values it pushed. Field accessors share one pattern for
 * resolving the instance at slot 1 and raising errors. Register must run before Lua code can reach
 * any of these callbacks.
 */
using System;
using LuaInterface;

public class DependentResourceWrap
{
	/// <summary>
	/// Cached once and returned to Lua by GetClassType, so no per-call typeof lookup is needed.
	/// </summary>
	private static Type classType = typeof(DependentResource);

	public static void Register(IntPtr L)
	{
		LuaMethod[] reg = new LuaMethod[7]
		{
			new LuaMethod("GetSprite", GetSprite),
			new LuaMethod("GetSpriteByIndex", GetSpriteByIndex),
			new LuaMethod("GetPrefab", GetPrefab),
			new LuaMethod("GetPrefabByIndex", GetPrefabByIndex),
			new LuaMethod("New", _CreateDependentResource),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// SpritesDic and PrefabsDic get null setters, so Lua can read them but not assign them,
		// while sprites and prefabs are readable and writable.
		LuaField[] fields = new LuaField[4]
		{
			new LuaField("sprites", get_sprites, set_sprites),
			new LuaField("prefabs", get_prefabs, set_prefabs),
			new LuaField("SpritesDic", get_SpritesDic, null),
			new LuaField("PrefabsDic", get_PrefabsDic, null)
		};
		LuaScriptMgr.RegisterLib(L, "DependentResource", typeof(DependentResource), reg, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateDependentResource(IntPtr L)
	{
		// Calling New from Lua always raises a Lua error and pushes nothing.
		LuaDLL.luaL_error(L, "DependentResource class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the Type object itself, returning one value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sprites(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DependentResource dependentResource = (DependentResource)luaObject;
		// A null instance ends in a Lua error whose message depends on slot 1: a table gets
		// "unknown member", while any other value is reported as indexing nil. Because luaL_error
		// raises and does not return, the push below only runs with a real instance.
		if (dependentResource == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sprites");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sprites on a nil value");
			}
		}
		// The list is pushed as a .NET object reference, giving one return value.
		LuaScriptMgr.PushObject(L, dependentResource.sprites);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_prefabs(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DependentResource dependentResource = (DependentResource)luaObject;
		if (dependentResource == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name prefabs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index prefabs on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, dependentResource.prefabs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SpritesDic(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DependentResource dependentResource = (DependentResource)luaObject;
		if (dependentResource == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SpritesDic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SpritesDic on a nil value");
			}
		}
		// Same resolution and error pattern as get_sprites, here for the dictionary member.
		LuaScriptMgr.PushObject(L, dependentResource.SpritesDic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PrefabsDic(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DependentResource dependentResource = (DependentResource)luaObject;
		if (dependentResource == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PrefabsDic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PrefabsDic on a nil value");
			}
		}
		// Also pushed as a .NET object; Lua has no setter for it.
		LuaScriptMgr.PushObject(L, dependentResource.PrefabsDic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sprites(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DependentResource dependentResource = (DependentResource)luaObject;
		if (dependentResource == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sprites");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sprites on a nil value");
			}
		}
		// The new value comes from stack slot 3, after the instance at slot 1; slot 2 is not read.
		// GetNetObject is asked for a List of Sprite and the result replaces the whole list.
		// Returns 0 because a setter yields nothing to Lua.
		dependentResource.sprites = (System.Collections.Generic.List<UnityEngine.Sprite>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Sprite>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_prefabs(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DependentResource dependentResource = (DependentResource)luaObject;
		if (dependentResource == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name prefabs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index prefabs on a nil value");
			}
		}
		// Mirrors set_sprites for the GameObject list.
		dependentResource.prefabs = (System.Collections.Generic.List<UnityEngine.GameObject>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSprite(IntPtr L)
	{
		// Two arguments means the instance plus one name, as in a Lua colon call
		// res:GetSprite("icon").
		LuaScriptMgr.CheckArgsCount(L, 2);
		DependentResource dependentResource = (DependentResource)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DependentResource");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Sprite sprite = dependentResource.GetSprite(luaString);
		LuaScriptMgr.Push(L, sprite);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSpriteByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DependentResource dependentResource = (DependentResource)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DependentResource");
		// GetNumber yields a double, and the cast truncates toward zero, so a Lua 2.9 becomes
		// index 2.
		int number = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Sprite spriteByIndex = dependentResource.GetSpriteByIndex(number);
		LuaScriptMgr.Push(L, spriteByIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPrefab(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DependentResource dependentResource = (DependentResource)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DependentResource");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		// The returned GameObject is pushed as-is, including when GetPrefab returns nothing.
		UnityEngine.GameObject prefab = dependentResource.GetPrefab(luaString);
		LuaScriptMgr.Push(L, prefab);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPrefabByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DependentResource dependentResource = (DependentResource)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DependentResource");
		// Same truncating conversion as GetSpriteByIndex, so 1.5 looks up index 1.
		int number = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.GameObject prefabByIndex = dependentResource.GetPrefabByIndex(number);
		LuaScriptMgr.Push(L, prefabByIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" casts turn any argument that is not a UnityEngine.Object into null before
		// comparing.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded equality, so a destroyed Unity object compares
		// equal to null rather than by plain reference.
		bool o = @object == object2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
