/*
 * Exposes ShaderVariableManager to Lua. Register builds a method table and a field table and hands
 * both to LuaScriptMgr.RegisterLib, with MonoBehaviour as the base type. Each field getter and
 * setter reads or writes one of five members on the instance found in Lua stack slot 1. Getters
 * push the member's value, and setters take the new value from slot 3. A missing instance raises a
 * Lua error whose wording depends on whether slot 1 is a table, and Lua code cannot construct the
 * type.
 */
using UnityEngine;
using System;
using LuaInterface;

public class ShaderVariableManagerWrap
{
	public ShaderVariableManagerWrap()
	{
	}

	/// <summary>
	/// Must run against a live Lua state before any script touches ShaderVariableManager, because
	/// the callbacks below are reachable only through the library it registers.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Lua-visible functions: "New" always raises an error, "GetClassType" returns the wrapped
		// Type, and "__eq" becomes the metamethod for the == operator.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateShaderVariableManager), 
			new LuaMethod("GetClassType", GetClassType), 
			new LuaMethod("__eq", Lua_Eq)
		};

		// Each entry pairs a Lua field name with its getter and setter, and the name strings must
		// match the member names the callbacks use.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("_userLightColor", get__userLightColor, set__userLightColor), 
			new LuaField("_changeLightMapColor", get__changeLightMapColor, set__changeLightMapColor), 
			new LuaField("_lightMapAddColor", get__lightMapAddColor, set__lightMapAddColor), 
			new LuaField("_addLightMapVal", get__addLightMapVal, set__addLightMapVal), 
			new LuaField("_backLightColor", get__backLightColor, set__backLightColor)
		};

		// Passing MonoBehaviour as the base type lets members not listed here resolve through that
		// type's registration.
		LuaScriptMgr.RegisterLib(L, "ShaderVariableManager", typeof(ShaderVariableManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateShaderVariableManager(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return below only
		// satisfies the C# compiler.
		LuaDLL.luaL_error(L, "ShaderVariableManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes one value, the cached Type, and returns 1 so Lua sees a single result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__userLightColor(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast rather than "as", so a non-null object of another type throws
		// InvalidCastException instead of reaching the null branch.
		ShaderVariableManager shaderVariableManager = (ShaderVariableManager)luaObject;

		if (shaderVariableManager == null)
		{
			// A table in slot 1 means a plain Lua table was indexed instead of a wrapped instance,
			// which is reported as an unknown member, while anything else is reported as a nil
			// index.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _userLightColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _userLightColor on a nil value");
			}
		}

		// Reached only with a non-null instance, because both error branches above raise a Lua
		// error and do not return. It returns 1 because one value was pushed.
		LuaScriptMgr.Push(L, shaderVariableManager._userLightColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__changeLightMapColor(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderVariableManager shaderVariableManager = (ShaderVariableManager)luaObject;

		if (shaderVariableManager == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _changeLightMapColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _changeLightMapColor on a nil value");
			}
		}

		// Same pattern as the other getters, pushing the current _changeLightMapColor as one
		// result.
		LuaScriptMgr.Push(L, shaderVariableManager._changeLightMapColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__lightMapAddColor(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderVariableManager shaderVariableManager = (ShaderVariableManager)luaObject;

		if (shaderVariableManager == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _lightMapAddColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _lightMapAddColor on a nil value");
			}
		}

		// Pushes _lightMapAddColor and returns one result.
		LuaScriptMgr.Push(L, shaderVariableManager._lightMapAddColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__addLightMapVal(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderVariableManager shaderVariableManager = (ShaderVariableManager)luaObject;

		if (shaderVariableManager == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _addLightMapVal");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _addLightMapVal on a nil value");
			}
		}

		// _addLightMapVal is pushed as a number, unlike the other four fields, which are colors.
		LuaScriptMgr.Push(L, shaderVariableManager._addLightMapVal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__backLightColor(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderVariableManager shaderVariableManager = (ShaderVariableManager)luaObject;

		if (shaderVariableManager == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _backLightColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _backLightColor on a nil value");
			}
		}

		// Pushes _backLightColor as one result.
		LuaScriptMgr.Push(L, shaderVariableManager._backLightColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__userLightColor(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderVariableManager shaderVariableManager = (ShaderVariableManager)luaObject;

		if (shaderVariableManager == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _userLightColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _userLightColor on a nil value");
			}
		}

		// Slot 3 holds the assigned value, since slot 2 is the field name in a Lua newindex call.
		// The setter returns 0 because it pushes nothing.
		shaderVariableManager._userLightColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__changeLightMapColor(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderVariableManager shaderVariableManager = (ShaderVariableManager)luaObject;

		if (shaderVariableManager == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _changeLightMapColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _changeLightMapColor on a nil value");
			}
		}

		// Reads the new color from slot 3 and stores it directly, with no range check.
		shaderVariableManager._changeLightMapColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__lightMapAddColor(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderVariableManager shaderVariableManager = (ShaderVariableManager)luaObject;

		if (shaderVariableManager == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _lightMapAddColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _lightMapAddColor on a nil value");
			}
		}

		// Same slot-3 read as the other color setters.
		shaderVariableManager._lightMapAddColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__addLightMapVal(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderVariableManager shaderVariableManager = (ShaderVariableManager)luaObject;

		if (shaderVariableManager == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _addLightMapVal");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _addLightMapVal on a nil value");
			}
		}

		// Lua numbers arrive as double and are narrowed to float, so for example 0.1 is stored as
		// the nearest float, not exactly.
		shaderVariableManager._addLightMapVal = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__backLightColor(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShaderVariableManager shaderVariableManager = (ShaderVariableManager)luaObject;

		if (shaderVariableManager == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _backLightColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _backLightColor on a nil value");
			}
		}

		// Stores the color from slot 3 and returns no Lua results.
		shaderVariableManager._backLightColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// Requires exactly two operands, as the __eq metamethod supplies.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// "as" yields null for values that are not Unity objects, so comparing two such values
		// gives true.
		UnityEngine.Object lhs = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object rhs = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal to null.
		bool o = lhs == rhs;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached once per class and returned by GetClassType.
	/// </summary>
	static Type classType = typeof(ShaderVariableManager);
}
