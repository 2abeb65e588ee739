/*
 * Exposes ShaderManager to Lua scripts through the LuaInterface binding layer. Register builds
 * tables of method and field callbacks and passes them to LuaScriptMgr.RegisterLib under the Lua
 * name "ShaderManager". Each callback reads its arguments from the Lua stack L, converts them to
 * .NET types, calls ShaderManager, pushes any result and returns how many values it pushed.
 * Instance callbacks expect the ShaderManager object at stack index 1. Field setters read the new
 * value from index 3, after the object at index 1 and the key at index 2.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class ShaderManagerWrap
{
	/// <summary>
	/// Must run once against a Lua state before any script can reach these callbacks; System.Object
	/// is passed as the base type for the registered library.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Besides the ShaderManager instance methods, "New" constructs an object and
		// "GetClassType" returns the .NET Type, so Lua can both create and inspect the class.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("AddShader", AddShader), new LuaMethod("AddLowShader", AddLowShader), new LuaMethod("AddMidShader", AddMidShader), new LuaMethod("AddHighShader", AddHighShader), new LuaMethod("Init", Init), new LuaMethod("GetArrIdx", GetArrIdx), new LuaMethod("OutPutAllShaderHash", OutPutAllShaderHash), new LuaMethod("CheckIsHighQualityShader", CheckIsHighQualityShader), new LuaMethod("ChangeShader", ChangeShader), new LuaMethod("ChangeAllQuality", ChangeAllQuality),
			new LuaMethod("New", _CreateShaderManager), new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a Lua-visible name with a getter and setter callback. renderQuality and
		// Instance map to static members of ShaderManager. Instance has a null setter, so Lua can
		// read it but has no setter to assign through.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("renderQuality", get_renderQuality, set_renderQuality), new LuaField("lowShaderArr", get_lowShaderArr, set_lowShaderArr), new LuaField("lowShaderHashArr", get_lowShaderHashArr, set_lowShaderHashArr), new LuaField("midShaderArr", get_midShaderArr, set_midShaderArr), new LuaField("midShaderHashArr", get_midShaderHashArr, set_midShaderHashArr), new LuaField("highShaderArr", get_highShaderArr, set_highShaderArr), new LuaField("highShaderHashArr", get_highShaderHashArr, set_highShaderHashArr), new LuaField("Instance", get_Instance, null),
			
		};

		LuaScriptMgr.RegisterLib(L, "ShaderManager", typeof(ShaderManager), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// The attribute marks the static method as a native callback target, which ahead-of-time
	/// compiled platforms need before Lua can call into managed code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateShaderManager(IntPtr L)
	{
		// Counts the arguments Lua passed so the constructor can reject any call that has
		// arguments.
		int count = LuaDLL.lua_gettop(L);

		// Only the argument-free form is supported: ShaderManager.New() pushes one new object and
		// returns 1, while ShaderManager.New(5) has a count of 1 and raises an error.
		if (count == 0)
		{
			ShaderManager obj = new ShaderManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Raises a Lua error naming the method; the return 0 below gives the method a return
			// value on every path.
			LuaDLL.luaL_error(L, "invalid arguments to method: ShaderManager.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type object cached in classType rather than calling typeof on each call.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	private static System.Type classType = typeof(ShaderManager);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_renderQuality(IntPtr L)
	{
		// renderQuality is static, so no object is read from the stack and the value is pushed
		// directly.
		LuaScriptMgr.Push(L, ShaderManager.renderQuality);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lowShaderArr(IntPtr L)
	{
		// Index 1 holds the object being indexed; the cast turns it into the ShaderManager whose
		// field is read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderManager v = (ShaderManager)o;

		// When no ShaderManager is found, the Lua type of index 1 picks the message. A table means
		// the name is not a known member; anything else, such as nil, is reported as indexing a
		// nil value.
		if (v == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lowShaderArr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lowShaderArr on a nil value");
			}
		}

		// Pushes the field's List<Shader> object to Lua and reports one return value.
		LuaScriptMgr.PushObject(L, v.lowShaderArr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lowShaderHashArr(IntPtr L)
	{
		// Same lookup and error handling as get_lowShaderArr, here for the low-tier integer list.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderManager v = (ShaderManager)o;

		if (v == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lowShaderHashArr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lowShaderHashArr on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.lowShaderHashArr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_midShaderArr(IntPtr L)
	{
		// Same object check as the other getters; only the field name in the messages and in the
		// pushed value changes.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderManager v = (ShaderManager)o;

		if (v == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name midShaderArr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index midShaderArr on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.midShaderArr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_midShaderHashArr(IntPtr L)
	{
		// Reads the mid-tier List<int> field after the same nil and table check.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderManager v = (ShaderManager)o;

		if (v == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name midShaderHashArr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index midShaderHashArr on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.midShaderHashArr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_highShaderArr(IntPtr L)
	{
		// Same pattern for the high-tier shader list.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderManager v = (ShaderManager)o;

		if (v == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name highShaderArr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index highShaderArr on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.highShaderArr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_highShaderHashArr(IntPtr L)
	{
		// Same pattern for the high-tier integer list.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderManager v = (ShaderManager)o;

		if (v == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name highShaderHashArr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index highShaderHashArr on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.highShaderHashArr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// Instance is static, so the getter ignores the stack and always pushes whatever
		// ShaderManager.Instance currently holds.
		LuaScriptMgr.PushObject(L, ShaderManager.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_renderQuality(IntPtr L)
	{
		// Lua numbers arrive as doubles, and the cast to Int32 truncates toward zero: 2.7 becomes
		// 2 and -1.5 becomes -1. Index 3 is the assigned value.
		ShaderManager.renderQuality = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lowShaderArr(IntPtr L)
	{
		// Setters validate index 1 the same way the getters do, so a bad target raises the same
		// messages.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderManager v = (ShaderManager)o;

		if (v == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lowShaderArr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lowShaderArr on a nil value");
			}
		}

		// Assigns the List<Shader> object read from index 3 to the field, replacing the previous
		// list reference.
		v.lowShaderArr = (System.Collections.Generic.List<UnityEngine.Shader>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Shader>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lowShaderHashArr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderManager v = (ShaderManager)o;

		if (v == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lowShaderHashArr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lowShaderHashArr on a nil value");
			}
		}

		// Replaces the low-tier List<int> field with the object read from index 3.
		v.lowShaderHashArr = (System.Collections.Generic.List<System.Int32>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<System.Int32>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_midShaderArr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderManager v = (ShaderManager)o;

		if (v == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name midShaderArr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index midShaderArr on a nil value");
			}
		}

		// Replaces the mid-tier shader list with the object read from index 3.
		v.midShaderArr = (System.Collections.Generic.List<UnityEngine.Shader>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Shader>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_midShaderHashArr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderManager v = (ShaderManager)o;

		if (v == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name midShaderHashArr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index midShaderHashArr on a nil value");
			}
		}

		// Replaces the mid-tier List<int> field with the object read from index 3.
		v.midShaderHashArr = (System.Collections.Generic.List<System.Int32>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<System.Int32>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_highShaderArr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderManager v = (ShaderManager)o;

		if (v == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name highShaderArr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index highShaderArr on a nil value");
			}
		}

		// Replaces the high-tier shader list with the object read from index 3.
		v.highShaderArr = (System.Collections.Generic.List<UnityEngine.Shader>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Shader>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_highShaderHashArr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderManager v = (ShaderManager)o;

		if (v == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name highShaderHashArr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index highShaderHashArr on a nil value");
			}
		}

		// Replaces the high-tier List<int> field with the object read from index 3.
		v.highShaderHashArr = (System.Collections.Generic.List<System.Int32>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<System.Int32>));
		return 0;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddShader(IntPtr L)
	{
		// Four stack slots are required: self plus a shader list, an integer list and a single
		// Shader, matching obj:AddShader(list, hashes, shader) in Lua.
		LuaScriptMgr.CheckArgsCount(L, 4);
		ShaderManager obj = (ShaderManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ShaderManager");
		System.Collections.Generic.List<UnityEngine.Shader> arg0 = (System.Collections.Generic.List<UnityEngine.Shader>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Shader>));
		System.Collections.Generic.List<System.Int32> arg1 = (System.Collections.Generic.List<System.Int32>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<System.Int32>));
		// A Shader is a Unity object, so it is read with GetUnityObject rather than GetNetObject.
		UnityEngine.Shader arg2 = (UnityEngine.Shader)LuaScriptMgr.GetUnityObject(L, 4, typeof(UnityEngine.Shader));
		obj.AddShader(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddLowShader(IntPtr L)
	{
		// Two slots are required: self and a name string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShaderManager obj = (ShaderManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ShaderManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The bool result goes back to Lua as the call's single return value.
		bool o = obj.AddLowShader(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddMidShader(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShaderManager obj = (ShaderManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ShaderManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Same shape as AddLowShader: string in, bool pushed back.
		bool o = obj.AddMidShader(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddHighShader(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShaderManager obj = (ShaderManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ShaderManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Same shape as AddLowShader, calling the high-tier method.
		bool o = obj.AddHighShader(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// Init takes no arguments besides self, so exactly one stack slot is required.
		LuaScriptMgr.CheckArgsCount(L, 1);
		ShaderManager obj = (ShaderManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ShaderManager");
		obj.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetArrIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		ShaderManager obj = (ShaderManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ShaderManager");
		// Both numeric arguments are truncated to int before the call; for example
		// obj:GetArrIdx(1.9, 3) passes 1 and 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetArrIdx(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OutPutAllShaderHash(IntPtr L)
	{
		// Only self is expected; the method pushes nothing, so the callback returns 0.
		LuaScriptMgr.CheckArgsCount(L, 1);
		ShaderManager obj = (ShaderManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ShaderManager");
		obj.OutPutAllShaderHash();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckIsHighQualityShader(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShaderManager obj = (ShaderManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ShaderManager");
		// The Shader argument at index 2 is read with GetUnityObject; the bool result is pushed
		// back to Lua.
		UnityEngine.Shader arg0 = (UnityEngine.Shader)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Shader));
		bool o = obj.CheckIsHighQualityShader(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeShader(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		ShaderManager obj = (ShaderManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ShaderManager");
		// AutoChangeMaterial is read with GetUnityObject, so Lua must pass that Unity object. The
		// int after it is truncated from a Lua number.
		AutoChangeMaterial arg0 = (AutoChangeMaterial)LuaScriptMgr.GetUnityObject(L, 2, typeof(AutoChangeMaterial));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.ChangeShader(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeAllQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShaderManager obj = (ShaderManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ShaderManager");
		// The quality level is truncated from a Lua number to int before ChangeAllQuality runs;
		// nothing is returned to Lua.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeAllQuality(arg0);
		return 0;
	}
}
