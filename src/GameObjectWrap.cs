/*
 * Registers the Lua table for UnityEngine.GameObject with five methods, three fields, and the
 * usual New, GetClassType and __eq. Method callbacks take self in slot 1 and their arguments after
 * it. Field getters take self in slot 1, and the one setter, for layer, reads its value from slot
 * 3. Each getter and setter raises a Lua error when slot 1 gives no live GameObject, with a
 * message that depends on whether slot 1 held a table.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.GameObject: scripts get the class table, its type and equality, Find,
/// the transform, active state and layer, and the components; other members come from its base.
/// </summary>
public class GameObjectWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Find", Find),
			new LuaMethod("SetActive", SetActive),
			new LuaMethod("GetComponent", GetComponent),
			new LuaMethod("AddComponent", AddComponent),
			new LuaMethod("GetComponentInChildren", GetComponentInChildren),
			new LuaMethod("New", _CreateGameObject),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// transform and activeSelf are read-only: they have no setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("transform", get_transform, null),
			new LuaField("activeSelf", get_activeSelf, null),
			new LuaField("layer", get_layer, set_layer),
		};

		// Registered with UnityEngine.Object as the base type, with the eight methods and three
		// fields above.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.GameObject", typeof(UnityEngine.GameObject), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameObject(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			// Only the no-argument form is bound, and the engine creates an empty object that
			// holds just a Transform.
			UnityEngine.GameObject obj = new UnityEngine.GameObject();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GameObject.New");
		}

		return 0;
	}

	static Type classType = typeof(UnityEngine.GameObject);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_transform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A slot-1 value that isn't a GameObject makes this cast throw InvalidCastException rather
		// than reach the Lua error below.
		UnityEngine.GameObject obj = (UnityEngine.GameObject)o;

		// UnityEngine.Object's == also counts a destroyed object as null. luaL_error does not
		// return, so obj.transform is never read on a null obj.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name transform");
			else
				LuaDLL.luaL_error(L, "attempt to index transform on a nil value");
		}

		LuaScriptMgr.Push(L, obj.transform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_activeSelf(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name activeSelf");
			else
				LuaDLL.luaL_error(L, "attempt to index activeSelf on a nil value");
		}

		// activeSelf is the object's own flag, so it stays true under an inactive parent.
		LuaScriptMgr.Push(L, obj.activeSelf);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name layer");
			else
				LuaDLL.luaL_error(L, "attempt to index layer on a nil value");
		}

		LuaScriptMgr.Push(L, obj.layer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_layer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name layer");
			else
				LuaDLL.luaL_error(L, "attempt to index layer on a nil value");
		}

		// The value is read from slot 3, and slot 2 is not read; the number is truncated toward
		// zero, so 5.9 sets layer 5.
		obj.layer = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// GameObject.Find searches active objects by name or path and gives null when none
		// matches.
		UnityEngine.GameObject o = UnityEngine.GameObject.Find(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		// Slot 1 must hold the GameObject, as in obj:SetActive(true), and nothing is returned to
		// Lua.
		obj.SetActive(arg0);
		return 0;
	}

	/// <summary>
	/// The type is a name (matched as the engine matches it) or a class's GetClassType(); a
	/// component the object doesn't have gives nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponent(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The string check runs first, so passing "Rigidbody" takes the name branch and passing a
		// GetClassType() result takes the Type branch; any other count or types raise an error.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(string)))
		{
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
			string arg0 = LuaScriptMgr.GetString(L, 2);
			UnityEngine.Component o = obj.GetComponent(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(Type)))
		{
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
			Type arg0 = LuaScriptMgr.GetTypeObject(L, 2);
			UnityEngine.Component o = obj.GetComponent(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GameObject.GetComponent");
		}

		return 0;
	}

	/// <summary>The type is a type name or a class's GetClassType().</summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddComponent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
		Type arg0 = LuaScriptMgr.GetTypeObject(L, 2);
		// The newly added component is pushed as the single result.
		UnityEngine.Component o = obj.AddComponent(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponentInChildren(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameObject");
		Type arg0 = LuaScriptMgr.GetTypeObject(L, 2);
		// Unity searches the object itself first and then its active children.
		UnityEngine.Component o = obj.GetComponentInChildren(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// The same Unity == comparison as above applies: destroyed objects equal null, and
		// non-Unity values become null through the as cast.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
