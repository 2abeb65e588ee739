/*
 * Exposes a CameraEffectFade component to Lua in the same way. Register passes a method table and
 * the mat and isUsingEffect accessors to LuaScriptMgr.RegisterLib with MonoBehaviour as the base
 * type. Method callbacks read the component from slot 1 and their arguments from the following
 * slots, then call the component. Field setters read the object from slot 1 and the new value from
 * slot 3. Each callback returns the count of values it pushed for Lua.
 */
using LuaInterface;

public class CameraEffectFadeWrap
{
	static System.Type classType = typeof(CameraEffectFade);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("Fade", Fade),
			new LuaMethod("SetGray", SetGray),
			new LuaMethod("RecoverFromGray", RecoverFromGray),
			new LuaMethod("New", _CreateCameraEffectFade),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]{
			new LuaField("mat", get_mat, set_mat),
			new LuaField("isUsingEffect", get_isUsingEffect, set_isUsingEffect),
		};

		LuaScriptMgr.RegisterLib(L, "CameraEffectFade", typeof(CameraEffectFade), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCameraEffectFade(System.IntPtr L)
	{
		// luaL_error does not return, so New always raises an error and Lua cannot create
		// instances here.
		LuaDLL.luaL_error(L, "CameraEffectFade class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mat(System.IntPtr L)
	{
		// Getters and setters fetch slot 1 and raise a Lua error before any field access if it is
		// null. A table in slot 1 is reported as an unknown member, anything else as indexing nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectFade obj = (CameraEffectFade)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mat");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mat on a nil value");
			}
		}

		// This line runs only with a non-null obj. The upcast only picks the Push overload for
		// Unity objects.
		LuaScriptMgr.Push(L, (UnityEngine.Object)obj.mat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isUsingEffect(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectFade obj = (CameraEffectFade)o;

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

		LuaScriptMgr.Push(L, obj.isUsingEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mat(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectFade obj = (CameraEffectFade)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mat");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mat on a nil value");
			}
		}

		// Slot 2 is skipped and the value comes from slot 3, requested and cast as a Material.
		obj.mat = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isUsingEffect(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraEffectFade obj = (CameraEffectFade)o;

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
	static int Fade(System.IntPtr L)
	{
		// Checks for five stack values: the component, three numbers narrowed from double to
		// float, and a color. They are passed to Fade in that order.
		LuaScriptMgr.CheckArgsCount(L, 5);
		CameraEffectFade obj = (CameraEffectFade)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CameraEffectFade");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		UnityEngine.Color arg3 = LuaScriptMgr.GetColor(L, 5);
		obj.Fade(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetGray(System.IntPtr L)
	{
		// Checks for two values: the component and one number, which is narrowed to float.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CameraEffectFade obj = (CameraEffectFade)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CameraEffectFade");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetGray(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RecoverFromGray(System.IntPtr L)
	{
		// Only the component itself is expected on the stack.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CameraEffectFade obj = (CameraEffectFade)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CameraEffectFade");
		obj.RecoverFromGray();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not a UnityEngine.Object become null, so two such values compare as
		// equal. Unity's == also treats a destroyed object as null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
