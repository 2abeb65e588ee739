/// <summary>
/// Exposes the SetShadowInfo component to Lua scripts. Register builds a table of callable methods
/// and a table of fields, and hands both to LuaScriptMgr.RegisterLib under the name
/// "SetShadowInfo", with UnityEngine.MonoBehaviour as the base type. Each field has a getter and
/// setter pair that finds the component in Lua stack slot 1; the getter pushes the field's value
/// and the setter assigns from slot 3. Start and PassDataToShader check the argument count and
/// forward to the component. Lua scripts cannot construct an instance, and GetClassType returns the
/// shared static classType.
/// </summary>
public class SetShadowInfoWrap {

	/// <summary>
	/// The instance constructor is empty because every callback below is static and receives its
	/// state only through the Lua stack.
	/// </summary>
	public SetShadowInfoWrap() {
	}

	public static void Register(System.IntPtr L) {
		// "New" is bound to a callback that always raises an error, and "__eq" is installed as the
		// equality metamethod, so Lua's == on two wrapped values runs Lua_Eq.
		LuaMethod[] regs = new LuaMethod[] { new LuaMethod("Start", Start), new LuaMethod("PassDataToShader", PassDataToShader), new LuaMethod("New", _CreateSetShadowInfo), new LuaMethod("GetClassType", GetClassType), new LuaMethod("__eq", Lua_Eq) };
		// Each LuaField pairs a Lua-visible name with its get_ and set_ callbacks; the three
		// matrix fields are exposed under their underscore-prefixed names exactly as written.
		LuaField[] fields = new LuaField[] { new LuaField("shadowColor", get_shadowColor, set_shadowColor), new LuaField("ratio", get_ratio, set_ratio), new LuaField("xDir", get_xDir, set_xDir), new LuaField("zDir", get_zDir, set_zDir), new LuaField("yPos", get_yPos, set_yPos), new LuaField("_shadowMatrix", get__shadowMatrix, set__shadowMatrix), new LuaField("_translateMatrixInvers", get__translateMatrixInvers, set__translateMatrixInvers), new LuaField("_translateMatrix", get__translateMatrix, set__translateMatrix) };

		// Register must run on a given state before any Lua code there can index SetShadowInfo or
		// call these callbacks.
		LuaScriptMgr.RegisterLib(L, "SetShadowInfo", typeof(SetShadowInfo), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateSetShadowInfo(System.IntPtr L) {
		LuaInterface.LuaDLL.luaL_error(L, "SetShadowInfo class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_shadowColor(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			// A table in slot 1 that maps to no object is reported as an unknown member, and any
			// other value is reported as indexing nil, so the message tells a script author which
			// mistake was made.
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name shadowColor");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index shadowColor on a nil value");
			}
		}

		// luaL_error does not return to this point because it raises a Lua error, so obj is never
		// dereferenced here while null.
		LuaScriptMgr.Push(L, obj.shadowColor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ratio(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ratio");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ratio on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ratio);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_xDir(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name xDir");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index xDir on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.xDir);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_zDir(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name zDir");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index zDir on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.zDir);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_yPos(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name yPos");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index yPos on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.yPos);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__shadowMatrix(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _shadowMatrix");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _shadowMatrix on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj._shadowMatrix);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__translateMatrixInvers(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _translateMatrixInvers");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _translateMatrixInvers on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj._translateMatrixInvers);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__translateMatrix(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _translateMatrix");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _translateMatrix on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj._translateMatrix);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_shadowColor(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name shadowColor");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index shadowColor on a nil value");
			}
		}

		// The color is read from slot 3 with GetColor and stored in the component's field.
		obj.shadowColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ratio(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ratio");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ratio on a nil value");
			}
		}

		// GetNumber returns a double, and the cast narrows it to float. For example, a Lua value
		// of 0.1 is stored as the nearest float, about 0.100000001.
		obj.ratio = (float) LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_xDir(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name xDir");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index xDir on a nil value");
			}
		}

		// Same narrowing to float as set_ratio.
		obj.xDir = (float) LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_zDir(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name zDir");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index zDir on a nil value");
			}
		}

		// Same narrowing to float as set_ratio.
		obj.zDir = (float) LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_yPos(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name yPos");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index yPos on a nil value");
			}
		}

		// Same narrowing to float as set_ratio.
		obj.yPos = (float) LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__shadowMatrix(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _shadowMatrix");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _shadowMatrix on a nil value");
			}
		}

		// GetNetObject fetches slot 3 as a Matrix4x4 and the cast unboxes it; because Matrix4x4 is
		// a struct, the field receives its own copy.
		obj._shadowMatrix = (UnityEngine.Matrix4x4) LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Matrix4x4));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__translateMatrixInvers(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _translateMatrixInvers");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _translateMatrixInvers on a nil value");
			}
		}

		// Same unboxing assignment as set__shadowMatrix.
		obj._translateMatrixInvers = (UnityEngine.Matrix4x4) LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Matrix4x4));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__translateMatrix(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SetShadowInfo obj = (SetShadowInfo) o;

		if (obj == null) {
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _translateMatrix");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _translateMatrix on a nil value");
			}
		}

		// Same unboxing assignment as set__shadowMatrix.
		obj._translateMatrix = (UnityEngine.Matrix4x4) LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Matrix4x4));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Start(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf resolves slot 1 to the Unity object, and the type name passed in is
		// the one used when it reports a mismatch.
		SetShadowInfo obj = (SetShadowInfo) LuaScriptMgr.GetUnityObjectSelf(L, 1, "SetShadowInfo");
		obj.Start();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PassDataToShader(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		SetShadowInfo obj = (SetShadowInfo) LuaScriptMgr.GetUnityObjectSelf(L, 1, "SetShadowInfo");
		obj.PassDataToShader();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Read by GetClassType; the static initializer assigns it once, when the class is first
	/// initialized.
	/// </summary>
	static System.Type classType = typeof(SetShadowInfo);
}
