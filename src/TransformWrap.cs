/*
 * Builds the Lua class table for Transform from six functions and six fields, with Component as
 * its base. Getters and setters share one guard: they fetch self from slot 1, cast it to
 * Transform, and raise a Lua error when it is null. Setters read the new value from slot 3. Find,
 * GetChild and SetParent resolve self through GetUnityObjectSelf, and SetParent chooses its
 * overload by argument count. New always fails, so a Transform reaches Lua only from existing
 * objects.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Transform: scripts get the class table, its type and equality, the
/// hierarchy (parent, children, Find, SetParent) and the position, scale and angles; other members
/// come from its base.
/// </summary>
public class TransformWrap
{
	public static void Register(IntPtr L)
	{
		// These are the methods callable on a Transform. The remaining entries supply
		// construction, the type lookup and the __eq metamethod.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Find", Find),
			new LuaMethod("GetChild", GetChild),
			new LuaMethod("SetParent", SetParent),
			new LuaMethod("New", _CreateTransform),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// childCount is read-only: it has no setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("parent", get_parent, set_parent),
			new LuaField("childCount", get_childCount, null),
			new LuaField("position", get_position, set_position),
			new LuaField("localPosition", get_localPosition, set_localPosition),
			new LuaField("localScale", get_localScale, set_localScale),
			new LuaField("localEulerAngles", get_localEulerAngles, set_localEulerAngles),
		};

		// Component is the base type, named after the method and field arrays.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Transform", typeof(UnityEngine.Transform), regs, fields, typeof(UnityEngine.Component));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTransform(IntPtr L)
	{
		// luaL_error does not return normally, so scripts cannot construct a Transform.
		LuaDLL.luaL_error(L, "Transform class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// The Type is cached once and then pushed on every GetClassType call.
	/// </summary>
	static Type classType = typeof(UnityEngine.Transform);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_parent(IntPtr L)
	{
		// Slot 1 holds the object being indexed. The cast on the next line throws
		// InvalidCastException if that object is not a Transform, rather than raising the Lua
		// error below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Transform obj = (UnityEngine.Transform)o;

		if (obj == null)
		{
			// When self is missing, the Lua type chooses the message. A table gets "unknown member
			// name", and anything else, such as nil, gets "attempt to index … on a nil value".
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name parent");
			else
				LuaDLL.luaL_error(L, "attempt to index parent on a nil value");
		}

		// This line runs only when obj is non-null, because luaL_error above does not return
		// normally.
		LuaScriptMgr.Push(L, obj.parent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Transform obj = (UnityEngine.Transform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name childCount");
			else
				LuaDLL.luaL_error(L, "attempt to index childCount on a nil value");
		}

		// childCount has no setter, so only this read path exists for it.
		LuaScriptMgr.Push(L, obj.childCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Transform obj = (UnityEngine.Transform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name position");
			else
				LuaDLL.luaL_error(L, "attempt to index position on a nil value");
		}

		// position is in world space, while the next three getters return local values; each one
		// pushes a Vector3.
		LuaScriptMgr.Push(L, obj.position);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_localPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Transform obj = (UnityEngine.Transform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name localPosition");
			else
				LuaDLL.luaL_error(L, "attempt to index localPosition on a nil value");
		}

		// Same guard as the other getters; only the pushed property changes.
		LuaScriptMgr.Push(L, obj.localPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_localScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Transform obj = (UnityEngine.Transform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name localScale");
			else
				LuaDLL.luaL_error(L, "attempt to index localScale on a nil value");
		}

		// The scale is pushed as a Vector3 using the same guard.
		LuaScriptMgr.Push(L, obj.localScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_localEulerAngles(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Transform obj = (UnityEngine.Transform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name localEulerAngles");
			else
				LuaDLL.luaL_error(L, "attempt to index localEulerAngles on a nil value");
		}

		// The local rotation is pushed as Euler angles in a Vector3.
		LuaScriptMgr.Push(L, obj.localEulerAngles);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_parent(IntPtr L)
	{
		// Every setter repeats the getter's guard on slot 1 before it writes anything.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Transform obj = (UnityEngine.Transform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name parent");
			else
				LuaDLL.luaL_error(L, "attempt to index parent on a nil value");
		}

		// The new parent is the third argument; slot 2 is not read. The value is fetched with the
		// Transform type, so it goes through GetUnityObject before the assignment.
		obj.parent = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_position(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Transform obj = (UnityEngine.Transform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name position");
			else
				LuaDLL.luaL_error(L, "attempt to index position on a nil value");
		}

		// GetVector3 reads slot 3 and assigns it to the world position.
		obj.position = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_localPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Transform obj = (UnityEngine.Transform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name localPosition");
			else
				LuaDLL.luaL_error(L, "attempt to index localPosition on a nil value");
		}

		// Same as set_position, but the value is written to the local position.
		obj.localPosition = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_localScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Transform obj = (UnityEngine.Transform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name localScale");
			else
				LuaDLL.luaL_error(L, "attempt to index localScale on a nil value");
		}

		// The Vector3 from slot 3 replaces the whole local scale.
		obj.localScale = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_localEulerAngles(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Transform obj = (UnityEngine.Transform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name localEulerAngles");
			else
				LuaDLL.luaL_error(L, "attempt to index localEulerAngles on a nil value");
		}

		// The rotation is set from Euler angles taken from slot 3.
		obj.localEulerAngles = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		// Exactly two arguments are required: self and the path string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Self is resolved through GetUnityObjectSelf and named "Transform", unlike the field
		// accessors, which cast the raw object.
		UnityEngine.Transform obj = (UnityEngine.Transform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Transform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The Transform that Find returns is pushed as is, so when no child matches, the script
		// gets whatever Push makes of a null Transform.
		UnityEngine.Transform o = obj.Find(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChild(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform obj = (UnityEngine.Transform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Transform");
		// The index arrives as a Lua number and is truncated by the int cast, so 1.9 asks for
		// child 1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Transform o = obj.GetChild(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>(self, parent) keeps the world position, as Unity's SetParent(parent) does; a third argument says whether to.</summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParent(IntPtr L)
	{
		// The argument count selects the overload. Two arguments mean (self, parent), three mean
		// (self, parent, flag), and any other count raises an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			UnityEngine.Transform obj = (UnityEngine.Transform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Transform");
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.SetParent(arg0);
			return 0;
		}
		else if (count == 3)
		{
			UnityEngine.Transform obj = (UnityEngine.Transform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Transform");
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
			// The third argument is read as a boolean and passed as SetParent's second parameter.
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			obj.SetParent(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Transform.SetParent");
		}

		// Reached only after the error branch, which does not return normally.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// With Unity's == overload, a destroyed Transform equals nil. Values that are not Unity
		// objects are null after the as-cast.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
