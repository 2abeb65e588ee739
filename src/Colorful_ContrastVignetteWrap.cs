/// <summary>
/// Exposes Colorful.ContrastVignette to Lua in the same way as the base-effect wrapper, registering
/// it with Colorful.BaseEffect as its base type. Register pairs six field names with getter and
/// setter callbacks and adds ReSetParam, a constructor stub, GetClassType and __eq. Every accessor
/// reads the vignette from stack slot 1 and raises a Lua error when it is missing or destroyed. A
/// getter then pushes the field value and returns 1; a setter writes the value from slot 3 and
/// returns 0. Float fields take a Lua number, while Center and ContrastCoeff take a Vector2 and a
/// Vector3.
/// </summary>
public class Colorful_ContrastVignetteWrap {
	public Colorful_ContrastVignetteWrap() {
	}

	public static void Register(System.IntPtr L) {
		// ReSetParam is the only instance method listed; Apply, Shader and Material come from the
		// Colorful.BaseEffect registration, not from this list.
		LuaMethod[] methods = new LuaMethod[] {
			new LuaMethod("ReSetParam", ReSetParam), 
			new LuaMethod("New", _CreateColorful_ContrastVignette), 
			new LuaMethod("GetClassType", GetClassType), 
			new LuaMethod("__eq", Lua_Eq)
		};
		// Every field here has both a getter and a setter, so all six can be assigned from Lua.
		LuaField[] fields = new LuaField[] {
			new LuaField("Center", get_Center, set_Center), 
			new LuaField("Sharpness", get_Sharpness, set_Sharpness), 
			new LuaField("Darkness", get_Darkness, set_Darkness), 
			new LuaField("Contrast", get_Contrast, set_Contrast), 
			new LuaField("ContrastCoeff", get_ContrastCoeff, set_ContrastCoeff), 
			new LuaField("EdgeBlending", get_EdgeBlending, set_EdgeBlending)
		};
		// The base type passed here matches the library registered by Colorful_BaseEffectWrap,
		// which in turn names MonoBehaviour as its own base.
		LuaScriptMgr.RegisterLib(L, "Colorful.ContrastVignette", typeof(Colorful.ContrastVignette), methods, fields, typeof(Colorful.BaseEffect));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateColorful_ContrastVignette(System.IntPtr L) {
		// luaL_error does not return normally, so a Lua call to New always fails and no vignette
		// is created from Lua.
		LuaInterface.LuaDLL.luaL_error(L, "Colorful.ContrastVignette class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L) {
		// classType is the static field at the end of the class, so this pushes the System.Type of
		// Colorful.ContrastVignette, not the runtime type of any instance.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Center(System.IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Colorful.ContrastVignette vignette = (Colorful.ContrastVignette)obj;
		// Casting to UnityEngine.Object makes a destroyed component compare equal to null. A Lua
		// table in slot 1 gets the unknown-member message; any other value gets the nil-index
		// message.
		if ((UnityEngine.Object)vignette == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Center");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Center on a nil value");
			}
		}
		// Reached only for a live vignette, because luaL_error above does not return; Center goes
		// out as a Unity Vector2.
		LuaScriptMgr.Push(L, vignette.Center);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Sharpness(System.IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Colorful.ContrastVignette vignette = (Colorful.ContrastVignette)obj;
		if ((UnityEngine.Object)vignette == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Sharpness");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Sharpness on a nil value");
			}
		}
		// Sharpness is a float and is pushed as a Lua number.
		LuaScriptMgr.Push(L, vignette.Sharpness);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Darkness(System.IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Colorful.ContrastVignette vignette = (Colorful.ContrastVignette)obj;
		if ((UnityEngine.Object)vignette == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Darkness");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Darkness on a nil value");
			}
		}
		LuaScriptMgr.Push(L, vignette.Darkness);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Contrast(System.IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Colorful.ContrastVignette vignette = (Colorful.ContrastVignette)obj;
		if ((UnityEngine.Object)vignette == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Contrast");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Contrast on a nil value");
			}
		}
		LuaScriptMgr.Push(L, vignette.Contrast);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ContrastCoeff(System.IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Colorful.ContrastVignette vignette = (Colorful.ContrastVignette)obj;
		if ((UnityEngine.Object)vignette == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ContrastCoeff");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ContrastCoeff on a nil value");
			}
		}
		// Unlike the neighbouring float fields, ContrastCoeff is a Vector3 and is pushed as one.
		LuaScriptMgr.Push(L, vignette.ContrastCoeff);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_EdgeBlending(System.IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Colorful.ContrastVignette vignette = (Colorful.ContrastVignette)obj;
		if ((UnityEngine.Object)vignette == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name EdgeBlending");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index EdgeBlending on a nil value");
			}
		}
		// Same guard and push pattern as the other getters; EdgeBlending is read as a float.
		LuaScriptMgr.Push(L, vignette.EdgeBlending);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Center(System.IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Colorful.ContrastVignette vignette = (Colorful.ContrastVignette)obj;
		if ((UnityEngine.Object)vignette == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Center");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Center on a nil value");
			}
		}
		// The value comes from slot 3, skipping slot 2, and GetVector2 converts it into a Unity
		// Vector2.
		vignette.Center = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Sharpness(System.IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Colorful.ContrastVignette vignette = (Colorful.ContrastVignette)obj;
		if ((UnityEngine.Object)vignette == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Sharpness");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Sharpness on a nil value");
			}
		}
		// Lua numbers arrive as double and are narrowed to float, so 0.1 is stored as the nearest
		// float, about 0.100000001.
		vignette.Sharpness = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Darkness(System.IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Colorful.ContrastVignette vignette = (Colorful.ContrastVignette)obj;
		if ((UnityEngine.Object)vignette == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Darkness");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Darkness on a nil value");
			}
		}
		// Narrowed from double to float in the same way as Sharpness.
		vignette.Darkness = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Contrast(System.IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Colorful.ContrastVignette vignette = (Colorful.ContrastVignette)obj;
		if ((UnityEngine.Object)vignette == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Contrast");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Contrast on a nil value");
			}
		}
		// Narrowed from double to float in the same way as Sharpness.
		vignette.Contrast = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ContrastCoeff(System.IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Colorful.ContrastVignette vignette = (Colorful.ContrastVignette)obj;
		if ((UnityEngine.Object)vignette == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ContrastCoeff");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ContrastCoeff on a nil value");
			}
		}
		// GetVector3 converts the slot-3 value into a Unity Vector3, unlike the float setters
		// around it.
		vignette.ContrastCoeff = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_EdgeBlending(System.IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Colorful.ContrastVignette vignette = (Colorful.ContrastVignette)obj;
		if ((UnityEngine.Object)vignette == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name EdgeBlending");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index EdgeBlending on a nil value");
			}
		}
		// Narrowed from double to float in the same way as Sharpness.
		vignette.EdgeBlending = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ReSetParam(System.IntPtr L) {
		// Expects exactly one value: the vignette itself in slot 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Colorful.ContrastVignette vignette = (Colorful.ContrastVignette)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Colorful.ContrastVignette");
		// The component's ReSetParam takes no arguments, and nothing is pushed back, hence the 0.
		vignette.ReSetParam();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Non-Unity values become null through as, so they compare equal to each other. A
		// destroyed vignette compares equal to null under Unity's ==.
		bool equal = left == right;
		LuaScriptMgr.Push(L, equal);
		return 1;
	}

	/// <summary>
	/// Read by GetClassType; it is set once, when the class's static fields are initialised.
	/// </summary>
	private static System.Type classType = typeof(Colorful.ContrastVignette);
}
