/*
 * Exposes HudBase instances to Lua scripts by registering a method table and a property table
 * under the global name "HudBase". Each getter and setter reads the target object from stack slot
 * 1. If that object is null, the accessor raises a Lua error whose text depends on whether slot 1
 * is a table or something else. Setters take the new value from slot 3. Method wrappers check the
 * argument count, convert each stack slot to its C# type in order and forward the call. "New"
 * always raises an error, so Lua code can only work with HudBase objects made on the C# side.
 */
using System;
using LuaInterface;

public class HudBaseWrap {
	/// <summary>
	/// Cached Type object that GetClassType pushes back to Lua.
	/// </summary>
	static Type classType = typeof(HudBase);

	public static void Register(IntPtr L) {
		// Maps each Lua-visible name to a static callback. "New" is bound to a callback that only
		// raises an error, and "__eq" is installed so that == in Lua compares the underlying Unity
		// objects.
		LuaMethod[] methods = new LuaMethod[] {
			new LuaMethod("Bind", Bind),
			new LuaMethod("SetBindScale", SetBindScale),
			new LuaMethod("SetBindInfo", SetBindInfo),
			new LuaMethod("RemoveSelf", RemoveSelf),
			new LuaMethod("New", _CreateHudBase),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		// Each entry pairs a getter and a setter for one property. GameCamera has a null getter,
		// so Lua can assign it but has no accessor here to read it.
		LuaField[] fields = new LuaField[] {
			new LuaField("SyncPosition", get_SyncPosition, set_SyncPosition),
			new LuaField("SyncRotation", get_SyncRotation, set_SyncRotation),
			new LuaField("SyncScale", get_SyncScale, set_SyncScale),
			new LuaField("CheckVisible", get_CheckVisible, set_CheckVisible),
			new LuaField("m_Canvas", get_m_Canvas, set_m_Canvas),
			new LuaField("m_CanvasGroup", get_m_CanvasGroup, set_m_CanvasGroup),
			new LuaField("Tag", get_Tag, set_Tag),
			new LuaField("GameCamera", null, set_GameCamera),
		};

		// Registers the tables with UIBehaviour passed as the base type.
		LuaScriptMgr.RegisterLib(L, "HudBase", typeof(HudBase), methods, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHudBase(IntPtr L) {
		// luaL_error raises a Lua error and does not return normally, so the return below is not
		// reached in normal flow.
		LuaDLL.luaL_error(L, "HudBase class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		// Pushes one value, hence the return of 1; the Lua C function convention returns the count
		// of pushed results.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SyncPosition(IntPtr L) {
		// The object being indexed is in slot 1. The explicit (HudBase) cast throws
		// InvalidCastException if slot 1 holds some other non-null C# type.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudBase obj = (HudBase)o;

		// A null object here covers both a nil value and a Lua table that has no C# object behind
		// it. The two cases get different error texts so the script author can tell a missing
		// member from a nil receiver.
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name SyncPosition");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index SyncPosition on a nil value");
			}
		}

		// This is reached only with a non-null obj, because both error branches above raise a Lua
		// error and do not return.
		LuaScriptMgr.Push(L, obj.SyncPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SyncRotation(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudBase obj = (HudBase)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name SyncRotation");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index SyncRotation on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.SyncRotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SyncScale(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudBase obj = (HudBase)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name SyncScale");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index SyncScale on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.SyncScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckVisible(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudBase obj = (HudBase)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name CheckVisible");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index CheckVisible on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CheckVisible);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Canvas(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudBase obj = (HudBase)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name m_Canvas");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index m_Canvas on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_Canvas);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_CanvasGroup(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudBase obj = (HudBase)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name m_CanvasGroup");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index m_CanvasGroup on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_CanvasGroup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Tag(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudBase obj = (HudBase)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Tag");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index Tag on a nil value");
			}
		}

		// Tag goes through PushVarObject, matching GetVarObject in set_Tag, because it carries an
		// arbitrary object rather than one fixed type.
		LuaScriptMgr.PushVarObject(L, obj.Tag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SyncPosition(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudBase obj = (HudBase)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name SyncPosition");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index SyncPosition on a nil value");
			}
		}

		// Setters read the new value from slot 3 and leave slot 2 unread. They push nothing and
		// return 0 results.
		obj.SyncPosition = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SyncRotation(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudBase obj = (HudBase)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name SyncRotation");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index SyncRotation on a nil value");
			}
		}

		obj.SyncRotation = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SyncScale(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudBase obj = (HudBase)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name SyncScale");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index SyncScale on a nil value");
			}
		}

		obj.SyncScale = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckVisible(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudBase obj = (HudBase)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name CheckVisible");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index CheckVisible on a nil value");
			}
		}

		obj.CheckVisible = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Canvas(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudBase obj = (HudBase)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name m_Canvas");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index m_Canvas on a nil value");
			}
		}

		// GetUnityObject is given the expected Canvas type, and its result is cast to Canvas
		// before assignment.
		obj.m_Canvas = (UnityEngine.Canvas)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Canvas));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_CanvasGroup(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudBase obj = (HudBase)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name m_CanvasGroup");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index m_CanvasGroup on a nil value");
			}
		}

		obj.m_CanvasGroup = (UnityEngine.CanvasGroup)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.CanvasGroup));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Tag(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudBase obj = (HudBase)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Tag");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index Tag on a nil value");
			}
		}

		// Stores whatever Lua value GetVarObject produces from slot 3, with no type restriction.
		obj.Tag = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameCamera(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HudBase obj = (HudBase)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name GameCamera");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index GameCamera on a nil value");
			}
		}

		// This setter is the only accessor for GameCamera in this wrapper, matching the null
		// getter in the field table.
		obj.GameCamera = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Bind(IntPtr L) {
		// The count of 5 includes self in slot 1. The four arguments must follow in this order:
		// Transform, Vector3 offset, Quaternion, then Vector3.
		LuaScriptMgr.CheckArgsCount(L, 5);
		HudBase obj = (HudBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HudBase");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		UnityEngine.Quaternion arg2 = LuaScriptMgr.GetQuaternion(L, 4);
		UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 5);
		obj.Bind(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBindScale(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		HudBase obj = (HudBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HudBase");
		// The Lua number is narrowed to float before being passed to SetBindScale.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetBindScale(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBindInfo(IntPtr L) {
		// The count of 3 covers self, a Transform and one Vector3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		HudBase obj = (HudBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HudBase");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		obj.SetBindInfo(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveSelf(IntPtr L) {
		// Takes only the receiver. This wrapper forwards the call and pushes nothing back.
		LuaScriptMgr.CheckArgsCount(L, 1);
		HudBase obj = (HudBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HudBase");
		obj.RemoveSelf();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are converted with "as". Anything that is not a UnityEngine.Object becomes
		// null, so two such values compare equal. Unity's overloaded == is used, not reference
		// equality.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
