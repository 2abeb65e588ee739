/// <summary>
/// Exposes EffectCamera components to Lua script. Register gives LuaScriptMgr a library named
/// "EffectCamera" with three functions and three read-write fields, and names MonoBehaviour as its
/// base type. Each field getter and setter takes the instance from stack slot 1 and raises a Lua
/// error if that slot resolves to null. Otherwise it pushes the member or assigns it. Lua cannot
/// build instances, because New only raises an error, and equality is decided by Unity's object
/// comparison.
/// </summary>
public class EffectCameraWrap
{
	public static void Register(System.IntPtr L) {
		// Lua code reaches New, GetClassType and __eq as functions, and reaches each field name
		// through its paired get_ and set_ callback.
		LuaScriptMgr.RegisterLib(L, "EffectCamera", typeof(EffectCamera), new LuaMethod[] {
			new LuaMethod("New", _CreateEffectCamera),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		}, new LuaField[] {
			new LuaField("goCamera", get_goCamera, set_goCamera),
			new LuaField("cameraInstance", get_cameraInstance, set_cameraInstance),
			new LuaField("isInitialized", get_isInitialized, set_isInitialized),
		}, typeof(UnityEngine.MonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateEffectCamera(System.IntPtr L) {
		// Any EffectCamera.New call from Lua ends here, so instances seen by Lua must already
		// exist on the C# side.
		LuaInterface.LuaDLL.luaL_error(L, "EffectCamera class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// This Type is looked up once and cached, and GetClassType pushes the same object on every
	/// call.
	/// </summary>
	static System.Type classType = typeof(EffectCamera);

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		// The return value is the count of results left on the Lua stack: one here, and zero in
		// the setters.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_goCamera(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectCamera obj = (EffectCamera)o;
		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			// The message depends on the Lua type of slot 1: a table reports an unknown member,
			// while nil or any other type reports indexing a nil value.
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name goCamera");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index goCamera on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.goCamera);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_cameraInstance(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectCamera obj = (EffectCamera)o;
		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name cameraInstance");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index cameraInstance on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.cameraInstance);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isInitialized(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectCamera obj = (EffectCamera)o;
		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isInitialized");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isInitialized on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.isInitialized);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_goCamera(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectCamera obj = (EffectCamera)o;
		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name goCamera");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index goCamera on a nil value");
			}
		}
		// Setters read the assigned value from slot 3 and convert it to the field's Unity type
		// through GetUnityObject.
		obj.goCamera = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_cameraInstance(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectCamera obj = (EffectCamera)o;
		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name cameraInstance");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index cameraInstance on a nil value");
			}
		}
		obj.cameraInstance = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isInitialized(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectCamera obj = (EffectCamera)o;
		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isInitialized");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isInitialized on a nil value");
			}
		}
		// The boolean is read from slot 3, the same slot the other setters use for the assigned
		// value.
		obj.isInitialized = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L) {
		// Exactly two operands are required, as __eq passes the left and right values.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// The as casts turn non-Unity values into null, so two such values compare equal here.
		// Unity's overloaded == also treats a destroyed object as equal to null.
		var ret = obj == obj2;
		LuaScriptMgr.Push(L, ret);
		return 1;
	}
}
