/// <summary>
/// Exposes the BloomOptimized component to Lua. Register builds a table of method callbacks and a
/// table of field getter/setter pairs and passes them to LuaScriptMgr.RegisterLib, after which Lua
/// calls reach the static functions below with the Lua state L. Each callback reads its arguments
/// from Lua stack slots, pushes any results and returns how many values it pushed. Every field
/// getter and setter shares one guard that takes the target from slot 1 and reports a Lua error
/// when it is null. The shared static classType is read by GetClassType.
/// </summary>
public class BloomOptimizedWrap
{
	public static void Register(System.IntPtr L)
	{
		// Lua names map to callbacks here. New is bound to _CreateBloomOptimized, which only
		// reports an error, so Lua scripts cannot construct a BloomOptimized. __eq is the Lua
		// metamethod used for the == operator.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CheckResources", CheckResources),
			new LuaMethod("SetState", SetState),
			new LuaMethod("New", _CreateBloomOptimized),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each LuaField pairs the Lua-visible field name with a getter and a setter defined below.
		// A name added to one table needs its callback written, or the registration will not
		// compile.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("threshold", get_threshold, set_threshold),
			new LuaField("intensity", get_intensity, set_intensity),
			new LuaField("blurSize", get_blurSize, set_blurSize),
			new LuaField("blurIterations", get_blurIterations, set_blurIterations),
			new LuaField("blurType", get_blurType, set_blurType),
			new LuaField("fastBloomShader", get_fastBloomShader, set_fastBloomShader),
		};

		// The class is registered under the Lua name BloomOptimized, with methods from regs and
		// getter/setter pairs from fields. The last argument gives PostEffectsBaseStandar as the base
		// type.
		LuaScriptMgr.RegisterLib(L, "BloomOptimized", typeof(BloomOptimized), regs, fields, typeof(PostEffectsBaseStandar));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateBloomOptimized(System.IntPtr L)
	{
		// Any Lua call to BloomOptimized.New ends here with an error. Returning 0 tells Lua that
		// no values were pushed.
		LuaInterface.LuaDLL.luaL_error(L, "BloomOptimized class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached System.Type from classType, and returning 1 tells Lua that one value
		// is on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_threshold(System.IntPtr L)
	{
		// Slot 1 holds the object whose field is being read, the left side of obj.threshold in
		// Lua.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BloomOptimized obj = (BloomOptimized)o;

		// The cast makes this comparison use UnityEngine.Object's overloaded ==, so a destroyed
		// component is treated as null as well as a missing one.
		if (obj == (UnityEngine.Object)null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			// A Lua table in slot 1 gets the unknown-member message. Any other type, such as nil,
			// gets the nil-index message.
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name threshold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index threshold on a nil value");
			}
		}

		// Reached only when obj passed the guard. The float is pushed and 1 is returned as the
		// result count.
		LuaScriptMgr.Push(L, obj.threshold);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_intensity(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BloomOptimized obj = (BloomOptimized)o;

		if (obj == (UnityEngine.Object)null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name intensity");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index intensity on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.intensity);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_blurSize(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BloomOptimized obj = (BloomOptimized)o;

		if (obj == (UnityEngine.Object)null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name blurSize");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index blurSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.blurSize);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_blurIterations(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BloomOptimized obj = (BloomOptimized)o;

		if (obj == (UnityEngine.Object)null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name blurIterations");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index blurIterations on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.blurIterations);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_blurType(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BloomOptimized obj = (BloomOptimized)o;

		if (obj == (UnityEngine.Object)null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name blurType");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index blurType on a nil value");
			}
		}

		// The cast to System.Enum selects the Push overload for enum values.
		LuaScriptMgr.Push(L, (System.Enum)obj.blurType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fastBloomShader(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BloomOptimized obj = (BloomOptimized)o;

		if (obj == (UnityEngine.Object)null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fastBloomShader");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fastBloomShader on a nil value");
			}
		}

		// The cast selects the Push overload for UnityEngine.Object values.
		LuaScriptMgr.Push(L, (UnityEngine.Object)obj.fastBloomShader);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_threshold(System.IntPtr L)
	{
		// As in the getters, slot 1 holds the target. The value being assigned is read from slot
		// 3, and slot 2 is not read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BloomOptimized obj = (BloomOptimized)o;

		if (obj == (UnityEngine.Object)null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name threshold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index threshold on a nil value");
			}
		}

		// GetNumber returns a double, which is narrowed to float here, so a value such as 0.1 is
		// stored as the nearest float. Returning 0 means the setter pushes nothing back.
		obj.threshold = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_intensity(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BloomOptimized obj = (BloomOptimized)o;

		if (obj == (UnityEngine.Object)null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name intensity");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index intensity on a nil value");
			}
		}

		obj.intensity = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_blurSize(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BloomOptimized obj = (BloomOptimized)o;

		if (obj == (UnityEngine.Object)null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name blurSize");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index blurSize on a nil value");
			}
		}

		obj.blurSize = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_blurIterations(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BloomOptimized obj = (BloomOptimized)o;

		if (obj == (UnityEngine.Object)null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name blurIterations");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index blurIterations on a nil value");
			}
		}

		// The (int) cast truncates toward zero, so 2.9 from Lua stores 2 and -1.5 stores -1.
		obj.blurIterations = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_blurType(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BloomOptimized obj = (BloomOptimized)o;

		if (obj == (UnityEngine.Object)null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name blurType");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index blurType on a nil value");
			}
		}

		// GetNetObject is asked for the BlurType enum type, and its result is cast to the enum
		// before storing.
		obj.blurType = (BloomOptimized.BlurType)LuaScriptMgr.GetNetObject(L, 3, typeof(BloomOptimized.BlurType));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fastBloomShader(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BloomOptimized obj = (BloomOptimized)o;

		if (obj == (UnityEngine.Object)null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fastBloomShader");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fastBloomShader on a nil value");
			}
		}

		// GetUnityObject is given UnityEngine.Shader as the expected type for the value in slot 3.
		obj.fastBloomShader = (UnityEngine.Shader)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Shader));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CheckResources(System.IntPtr L)
	{
		// Only the self argument is expected, as in obj:CheckResources(), so any other argument
		// count fails this check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The class name is passed so that a bad or missing self value can be reported under the
		// BloomOptimized name.
		BloomOptimized obj = (BloomOptimized)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BloomOptimized");
		// The bool returned by the component is pushed back as the single Lua result.
		bool o = obj.CheckResources();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetState(System.IntPtr L)
	{
		// Expects self in slot 1 and one boolean in slot 2, as in obj:SetState(true).
		LuaScriptMgr.CheckArgsCount(L, 2);
		BloomOptimized obj = (BloomOptimized)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BloomOptimized");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetState(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn anything that is not a UnityEngine.Object into null before the
		// comparison.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, and the bool result is pushed back to Lua.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Computed once when the class is first used and then returned by GetClassType on every call.
	/// </summary>
	private static System.Type classType = typeof(BloomOptimized);
}
