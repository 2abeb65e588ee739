/*
 * Exposes the ScreenInputController MonoBehaviour to Lua through a static registration table built
 * on LuaInterface and LuaScriptMgr. Register hands RegisterLib three methods plus getter/setter
 * pairs for eight fields, and names MonoBehaviour as the base type. Every getter and setter
 * follows one pattern: it resolves the instance from Lua stack slot 1, raises a Lua error if none
 * is found, then reads or writes the field. Each callback returns the number of values it pushed
 * for Lua, following the lua_CFunction convention.
 */
using System;
using LuaInterface;

public class ScreenInputControllerWrap {
	/// <summary>
	/// Cached once so GetClassType can push the same Type object on every call.
	/// </summary>
	static Type classType = typeof(ScreenInputController);

	public static void Register(IntPtr L) {
        // The "__eq" entry makes Lua's == on two wrapped instances call Lua_Eq instead of
        // comparing raw references.
        LuaMethod[] regs = new LuaMethod[]{
            new LuaMethod("New", _CreateScreenInputController),
            new LuaMethod("GetClassType", GetClassType),			
            new LuaMethod("__eq", Lua_Eq),
        };

        // Each field name is paired with its getter and setter, so adding a field means adding its
        // entry here and writing both callbacks below.
        LuaField[] fields = new LuaField[]{
            new LuaField("_freeScreenPick", get__freeScreenPick, set__freeScreenPick),
            new LuaField("_freeCameraRotate", get__freeCameraRotate, set__freeCameraRotate),
            new LuaField("_xRotation", get__xRotation, set__xRotation),
            new LuaField("_yRotation", get__yRotation, set__yRotation),
            new LuaField("_freeCameraScale", get__freeCameraScale, set__freeCameraScale),
            new LuaField("_rotateSpeed", get__rotateSpeed, set__rotateSpeed),
            new LuaField("_minAngle", get__minAngle, set__minAngle),
            new LuaField("_maxAngle", get__maxAngle, set__maxAngle),
		};

		// Passing MonoBehaviour as the base type lets lookups for members not listed here fall
		// back to the MonoBehaviour registration.
		LuaScriptMgr.RegisterLib(L, "ScreenInputController", typeof(ScreenInputController), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks each static as a native-callable LuaCSFunction,
	/// which ahead-of-time compiled platforms need in order to call back into managed code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateScreenInputController(IntPtr L) {
		// Calling New from Lua always ends in this error, so scripts must get instances in some
		// other way than construction.
		LuaDLL.luaL_error(L, "ScreenInputController class does not have a constructor function");
		// Zero results, because nothing was pushed for Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		// One result: the Type of ScreenInputController.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__freeScreenPick(IntPtr L) {
		// Slot 1 holds the indexed value; GetLuaObject maps it back to the C# object bound to it.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A null passes through the cast, but a non-null object of another type makes the cast
		// throw.
		ScreenInputController obj = (ScreenInputController)o;

		// With no instance, the message depends on what Lua indexed: a table means the name is not
		// a known member, anything else is reported as indexing a nil value.
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _freeScreenPick");
			else
				LuaDLL.luaL_error(L, "attempt to index _freeScreenPick on a nil value");
		}

		// One result: the current field value, pushed in its C# type.
		LuaScriptMgr.Push(L, obj._freeScreenPick);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__freeCameraRotate(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenInputController obj = (ScreenInputController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _freeCameraRotate");
			else
				LuaDLL.luaL_error(L, "attempt to index _freeCameraRotate on a nil value");
		}

		LuaScriptMgr.Push(L, obj._freeCameraRotate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__xRotation(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenInputController obj = (ScreenInputController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _xRotation");
			else
				LuaDLL.luaL_error(L, "attempt to index _xRotation on a nil value");
		}

		LuaScriptMgr.Push(L, obj._xRotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__yRotation(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenInputController obj = (ScreenInputController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _yRotation");
			else
				LuaDLL.luaL_error(L, "attempt to index _yRotation on a nil value");
		}

		LuaScriptMgr.Push(L, obj._yRotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__freeCameraScale(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenInputController obj = (ScreenInputController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _freeCameraScale");
			else
				LuaDLL.luaL_error(L, "attempt to index _freeCameraScale on a nil value");
		}

		LuaScriptMgr.Push(L, obj._freeCameraScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__rotateSpeed(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenInputController obj = (ScreenInputController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _rotateSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index _rotateSpeed on a nil value");
		}

		LuaScriptMgr.Push(L, obj._rotateSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__minAngle(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenInputController obj = (ScreenInputController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _minAngle");
			else
				LuaDLL.luaL_error(L, "attempt to index _minAngle on a nil value");
		}

		LuaScriptMgr.Push(L, obj._minAngle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__maxAngle(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenInputController obj = (ScreenInputController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _maxAngle");
			else
				LuaDLL.luaL_error(L, "attempt to index _maxAngle on a nil value");
		}

		LuaScriptMgr.Push(L, obj._maxAngle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__freeScreenPick(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenInputController obj = (ScreenInputController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _freeScreenPick");
			else
				LuaDLL.luaL_error(L, "attempt to index _freeScreenPick on a nil value");
		}

		// Setters read the new value from slot 3; slot 2 is not read here, since the field is
		// fixed by which callback runs.
		obj._freeScreenPick = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__freeCameraRotate(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenInputController obj = (ScreenInputController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _freeCameraRotate");
			else
				LuaDLL.luaL_error(L, "attempt to index _freeCameraRotate on a nil value");
		}

		// Read through GetBoolean, the same conversion as _freeScreenPick.
		obj._freeCameraRotate = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__xRotation(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenInputController obj = (ScreenInputController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _xRotation");
			else
				LuaDLL.luaL_error(L, "attempt to index _xRotation on a nil value");
		}

		// _xRotation is also read through GetBoolean, so it takes a Lua boolean and not a number.
		obj._xRotation = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__yRotation(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenInputController obj = (ScreenInputController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _yRotation");
			else
				LuaDLL.luaL_error(L, "attempt to index _yRotation on a nil value");
		}

		// Like _xRotation, read as a boolean.
		obj._yRotation = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__freeCameraScale(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenInputController obj = (ScreenInputController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _freeCameraScale");
			else
				LuaDLL.luaL_error(L, "attempt to index _freeCameraScale on a nil value");
		}

		// Setters return 0 because they push nothing back to Lua.
		obj._freeCameraScale = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__rotateSpeed(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenInputController obj = (ScreenInputController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _rotateSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index _rotateSpeed on a nil value");
		}

		// Lua numbers are doubles in standard Lua, so the cast narrows them: 0.1 becomes the
		// nearest float, about 0.100000001.
		obj._rotateSpeed = (Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__minAngle(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenInputController obj = (ScreenInputController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _minAngle");
			else
				LuaDLL.luaL_error(L, "attempt to index _minAngle on a nil value");
		}

		// No check against _maxAngle is made here, so scripts may store a minimum larger than the
		// maximum.
		obj._minAngle = (Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__maxAngle(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ScreenInputController obj = (ScreenInputController)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _maxAngle");
			else
				LuaDLL.luaL_error(L, "attempt to index _maxAngle on a nil value");
		}

		// Same narrowing to Single as the other numeric setters.
		obj._maxAngle = (Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L) {
		// Requires exactly two operands, the two sides of the Lua == expression.
		LuaScriptMgr.CheckArgsCount(L, 2);

		// The as casts turn any value that is not a UnityEngine.Object into null, so two such
		// values compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, which compares the engine objects, and
		// under which a destroyed object is equal to null.
		bool o = obj1 == obj2;

		// One result: the boolean outcome of the comparison.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
