/*
 * Exposes a HudController MonoBehaviour to Lua under the name "HudController". Lua can read and
 * write three properties and call CreateStruct and RemoveStruct, but it cannot construct the
 * controller. Accessors take the object from stack slot 1 and raise a Lua error when it is null.
 * Setters read their value from slot 3. RemoveStruct picks between two C# overloads by how many
 * stack values were passed.
 */
using System;
using LuaInterface;

public class HudControllerWrap {
	static Type classType = typeof(HudController);

	public static void Register(IntPtr L) {
		// Lua-visible method names. "New" only raises an error, and "__eq" gives == the Unity
		// object comparison.
		LuaMethod[] methods = new LuaMethod[] {
			new LuaMethod("CreateStruct", CreateStruct),
			new LuaMethod("RemoveStruct", RemoveStruct),
			new LuaMethod("New", _CreateHudController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		// All three properties have both a getter and a setter, so each is readable and writable
		// from Lua.
		LuaField[] fields = new LuaField[] {
			new LuaField("DefaultBindParent", get_DefaultBindParent, set_DefaultBindParent),
			new LuaField("CoroutineCount", get_CoroutineCount, set_CoroutineCount),
			new LuaField("GameCamera", get_GameCamera, set_GameCamera),
		};

		// Registers the tables with MonoBehaviour passed as the base type.
		LuaScriptMgr.RegisterLib(L, "HudController", typeof(HudController), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHudController(IntPtr L) {
		LuaDLL.luaL_error(L, "HudController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefaultBindParent(IntPtr L) {
		// Same pattern as the other getters: the object comes from slot 1, and a null object
		// raises a Lua error before the dereference below is reached.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudController obj = (HudController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name DefaultBindParent");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index DefaultBindParent on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.DefaultBindParent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CoroutineCount(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudController obj = (HudController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name CoroutineCount");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index CoroutineCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CoroutineCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameCamera(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudController obj = (HudController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name GameCamera");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index GameCamera on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GameCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DefaultBindParent(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudController obj = (HudController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name DefaultBindParent");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index DefaultBindParent on a nil value");
			}
		}

		obj.DefaultBindParent = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CoroutineCount(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudController obj = (HudController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name CoroutineCount");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index CoroutineCount on a nil value");
			}
		}

		// The cast truncates toward zero, so 3.7 stores 3 and -1.5 stores -1.
		obj.CoroutineCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameCamera(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudController obj = (HudController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name GameCamera");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index GameCamera on a nil value");
			}
		}

		obj.GameCamera = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateStruct(IntPtr L) {
		// The count of 5 includes self. The arguments must be two numbers truncated to int, a Lua
		// function and an arbitrary value. The bool that CreateStruct returns is pushed back as
		// the single result.
		LuaScriptMgr.CheckArgsCount(L, 5);
		HudController obj = (HudController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HudController");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 4);
		object arg3 = LuaScriptMgr.GetVarObject(L, 5);
		bool o = obj.CreateStruct(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveStruct(IntPtr L) {
		// The overload is chosen purely by stack depth, with no type checks. Two values select
		// RemoveStruct(HudBase), which returns nothing. Four values select RemoveStruct(int, int,
		// HudBase), whose bool is pushed.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2) {
			HudController obj = (HudController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HudController");
			HudBase arg0 = (HudBase)LuaScriptMgr.GetUnityObject(L, 2, typeof(HudBase));
			obj.RemoveStruct(arg0);
			return 0;
		}
		else if (count == 4) {
			HudController obj = (HudController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HudController");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			HudBase arg2 = (HudBase)LuaScriptMgr.GetUnityObject(L, 4, typeof(HudBase));
			bool o = obj.RemoveStruct(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else {
			// Any other count, including 0, 1 or 3, raises a Lua error.
			LuaDLL.luaL_error(L, "invalid arguments to method: HudController.RemoveStruct");
		}

		// Reached only from the error branch, which does not return normally.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// As in HudBase's __eq, both operands go through "as UnityEngine.Object" and are compared
		// with Unity's overloaded ==.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
