/*
 * Exposes a CameraEffectCommonS2D component to Lua. Register builds a method table and a field
 * table of static callbacks, then passes both to LuaScriptMgr.RegisterLib with MonoBehaviour as
 * the base type. Each callback gets the Lua state, reads its arguments from fixed stack slots,
 * calls into the component, pushes any results and returns how many values it pushed. Field
 * getters read the object from slot 1; setters read the object from slot 1 and the new value from
 * slot 3. The static classType is shared by GetClassType and is set once.
 */
using LuaInterface;

public class CameraEffectCommonS2DWrap
{
	static System.Type classType = typeof(CameraEffectCommonS2D);

	public static void Register(System.IntPtr L)
	{
		// The strings in this table are the names Lua sees. __eq is the Lua metamethod for ==, so
		// comparing two wrapped objects in Lua runs Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("CallMethod", CallMethod),
			new LuaMethod("SetPassMobileTexState", SetPassMobileTexState),
			new LuaMethod("New", _CreateCameraEffectCommonS2D),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a Lua field name with its getter and setter. Renaming a component field
		// means changing the string and both callbacks together.
		LuaField[] fields = new LuaField[]{
			new LuaField("_mat", get__mat, set__mat),
			new LuaField("_postDistortionMat", get__postDistortionMat, set__postDistortionMat),
			new LuaField("_shader", get__shader, set__shader),
			new LuaField("isUsingEffect", get_isUsingEffect, set_isUsingEffect),
			new LuaField("isPassMobileTex", get_isPassMobileTex, set_isPassMobileTex),
			new LuaField("passCounter", get_passCounter, set_passCounter),
		};

		LuaScriptMgr.RegisterLib(L, "CameraEffectCommonS2D", typeof(CameraEffectCommonS2D), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// The attribute marks the static method so it can be handed to native Lua as a callback under
	/// ahead-of-time compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCameraEffectCommonS2D(System.IntPtr L)
	{
		// luaL_error raises a Lua error and does not return, so New always fails and the return 0
		// is never reached. Lua cannot create instances through this table.
		LuaDLL.luaL_error(L, "CameraEffectCommonS2D class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the type stored in classType. The return of 1 tells Lua that one value was
		// pushed.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__mat(System.IntPtr L)
	{
		// Every getter and setter below follows this pattern: fetch slot 1, cast it, and raise an
		// error before touching a field if it is null.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectCommonS2D obj = (CameraEffectCommonS2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A null object with a table in slot 1 is reported as an unknown member. Any other
			// slot type is reported as indexing nil.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _mat");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _mat on a nil value");
			}
		}

		// This line runs only with a non-null obj, because luaL_error above does not return. The
		// upcast to UnityEngine.Object only affects which Push overload is chosen.
		LuaScriptMgr.Push(L, (UnityEngine.Object)obj._mat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__postDistortionMat(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectCommonS2D obj = (CameraEffectCommonS2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _postDistortionMat");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _postDistortionMat on a nil value");
			}
		}

		// This push works the same way as for _mat, after the same null guard.
		LuaScriptMgr.Push(L, (UnityEngine.Object)obj._postDistortionMat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__shader(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectCommonS2D obj = (CameraEffectCommonS2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _shader");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _shader on a nil value");
			}
		}

		// The shader is pushed through the same Unity-object overload.
		LuaScriptMgr.Push(L, (UnityEngine.Object)obj._shader);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isUsingEffect(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectCommonS2D obj = (CameraEffectCommonS2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isUsingEffect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isUsingEffect on a nil value");
			}
		}

		// The bool overload of Push is used, so no cast is needed.
		LuaScriptMgr.Push(L, obj.isUsingEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isPassMobileTex(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectCommonS2D obj = (CameraEffectCommonS2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isPassMobileTex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isPassMobileTex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isPassMobileTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_passCounter(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectCommonS2D obj = (CameraEffectCommonS2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name passCounter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index passCounter on a nil value");
			}
		}

		// passCounter is pushed to Lua as a number.
		LuaScriptMgr.Push(L, obj.passCounter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__mat(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectCommonS2D obj = (CameraEffectCommonS2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _mat");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _mat on a nil value");
			}
		}

		// Slot 2 is skipped and the new value comes from slot 3. GetUnityObject is asked for a
		// Material, and the result is cast to Material before it is assigned.
		obj._mat = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__postDistortionMat(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectCommonS2D obj = (CameraEffectCommonS2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _postDistortionMat");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _postDistortionMat on a nil value");
			}
		}

		// This setter takes its value from slot 3 in the same way as _mat.
		obj._postDistortionMat = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__shader(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectCommonS2D obj = (CameraEffectCommonS2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _shader");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _shader on a nil value");
			}
		}

		// Same as the material setters, but the slot 3 value is requested and cast as a Shader.
		obj._shader = (UnityEngine.Shader)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Shader));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isUsingEffect(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectCommonS2D obj = (CameraEffectCommonS2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isUsingEffect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isUsingEffect on a nil value");
			}
		}

		// The new flag is read from slot 3 as a boolean.
		obj.isUsingEffect = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isPassMobileTex(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectCommonS2D obj = (CameraEffectCommonS2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isPassMobileTex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isPassMobileTex on a nil value");
			}
		}

		obj.isPassMobileTex = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_passCounter(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectCommonS2D obj = (CameraEffectCommonS2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name passCounter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index passCounter on a nil value");
			}
		}

		// The Lua number arrives as a double and the cast truncates toward zero. For example, 2.9
		// becomes 2 and -2.9 becomes -2.
		obj.passCounter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CallMethod(System.IntPtr L)
	{
		// count is the number of values on the stack: the object, the method name, then any
		// arguments.
		int count = LuaDLL.lua_gettop(L);

		CameraEffectCommonS2D obj = (CameraEffectCommonS2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CameraEffectCommonS2D");
		string methodName = LuaScriptMgr.GetLuaString(L, 2);
 		// Collects every value from slot 3 to the top. For a call with the object, a name and two
 		// arguments, count is 4, so count - 2 gives 2 parameters.
 		object[] objs1 = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
 		object[] objs2 = obj.CallMethod(methodName, objs1);
		// All results go back as one array value, so Lua always gets exactly one return value from
		// this call.
		LuaScriptMgr.PushArray(L, objs2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetPassMobileTexState(System.IntPtr L)
	{
		// Checks for three stack values: the component and two booleans, which are passed to
		// SetPassMobileTexState in order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		CameraEffectCommonS2D obj = (CameraEffectCommonS2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CameraEffectCommonS2D");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetPassMobileTexState(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-casts turn any value that is not a UnityEngine.Object into null, so two such
		// values compare as equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's == operator, which also treats a destroyed object as
		// equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
