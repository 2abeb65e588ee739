/*
 * Exposes the SceneLoadManager component to Lua scripts through LuaScriptMgr. Register builds a
 * table of callable methods and a table of fields, then registers both under the type's full name
 * with MonoBehaviour as the base. Each callback receives the Lua state, reads its arguments by
 * stack position and returns the number of values it pushed back. The static fields GameRunning,
 * CurrClusterLoadStep and SceneName are read and written on the class itself without looking at
 * any instance. Every other field accessor first resolves the instance at stack index 1 and
 * reports a Lua error when it is missing.
 */
using System;
using LuaInterface;
using TL_SceneLoadSystem;
using UnityEngine;

/// <summary>
/// Every member is static, so the class keeps no per-instance state; the wrapped data lives in
/// SceneLoadManager itself.
/// </summary>
public class TL_SceneLoadSystem_SceneLoadManagerWrap
{
	/// <summary>
	/// The type is resolved once here and reused by GetClassType on every call.
	/// </summary>
	private static Type classType = typeof(SceneLoadManager);

	/// <summary>
	/// Nothing to set up here, because every callback is static and works through the Lua state it
	/// is given.
	/// </summary>
	public TL_SceneLoadSystem_SceneLoadManagerWrap()
		: base()
	{
	}

	/// <summary>
	/// Lua code can only reach these names after this call has registered them on the given state.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with its callback; "__eq" is a Lua metamethod, so ==
		// between two wrapped values in Lua is decided by Lua_Eq.
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("IsWorking", IsWorking),
			new LuaMethod("New", _CreateTL_SceneLoadSystem_SceneLoadManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// Each entry binds one name to a getter and a setter; a read of the name in Lua runs the
		// getter, and an assignment runs the setter.
		LuaField[] array2 = new LuaField[]
		{
			new LuaField("GameRunning", get_GameRunning, set_GameRunning),
			new LuaField("CurrClusterLoadStep", get_CurrClusterLoadStep, set_CurrClusterLoadStep),
			new LuaField("IsLevel3", get_IsLevel3, set_IsLevel3),
			new LuaField("DontLoadInLowMem", get_DontLoadInLowMem, set_DontLoadInLowMem),
			new LuaField("validClustersX", get_validClustersX, set_validClustersX),
			new LuaField("validClustersY", get_validClustersY, set_validClustersY),
			new LuaField("validClusterChildCount", get_validClusterChildCount, set_validClusterChildCount),
			new LuaField("SceneName", get_SceneName, set_SceneName),
			new LuaField("maxXIndex", get_maxXIndex, set_maxXIndex),
			new LuaField("maxYIndex", get_maxYIndex, set_maxYIndex),
			new LuaField("dependLoadManager", get_dependLoadManager, set_dependLoadManager),
			new LuaField("loadState", get_loadState, set_loadState)
		};
		// The library is registered under the full type name, with typeof(MonoBehaviour) passed as
		// its base type.
		LuaScriptMgr.RegisterLib(L, "TL_SceneLoadSystem.SceneLoadManager", typeof(SceneLoadManager), array, array2, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateTL_SceneLoadSystem_SceneLoadManager(IntPtr L)
	{
		// Lua scripts cannot build an instance through New; asking for one always raises this Lua
		// error.
		LuaDLL.luaL_error(L, "TL_SceneLoadSystem.SceneLoadManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type object as the single return value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GameRunning(IntPtr L)
	{
		// GameRunning is static, so the stack is not inspected and the call succeeds whether Lua
		// indexed the class or an instance.
		LuaScriptMgr.Push(L, SceneLoadManager.GameRunning);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CurrClusterLoadStep(IntPtr L)
	{
		LuaScriptMgr.Push(L, SceneLoadManager.CurrClusterLoadStep);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsLevel3(IntPtr L)
	{
		// Index 1 holds the object being indexed; the direct cast keeps a null as null, but a
		// non-null object of another type throws InvalidCastException.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		// A Lua table at index 1 yields the "unknown member name" message; any other missing
		// object yields the nil-index message.
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsLevel3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsLevel3 on a nil value");
			}
		}
		// Pushes the instance's flag and returns one value to Lua.
		LuaScriptMgr.Push(L, sceneLoadManager.IsLevel3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DontLoadInLowMem(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DontLoadInLowMem");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DontLoadInLowMem on a nil value");
			}
		}
		LuaScriptMgr.Push(L, sceneLoadManager.DontLoadInLowMem);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_validClustersX(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name validClustersX");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index validClustersX on a nil value");
			}
		}
		// PushArray hands the whole int array to Lua as one value, instead of pushing its elements
		// one by one.
		LuaScriptMgr.PushArray(L, sceneLoadManager.validClustersX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_validClustersY(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name validClustersY");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index validClustersY on a nil value");
			}
		}
		LuaScriptMgr.PushArray(L, sceneLoadManager.validClustersY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_validClusterChildCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name validClusterChildCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index validClusterChildCount on a nil value");
			}
		}
		// Same pattern as the other array getters: the instance must resolve before its
		// child-count array is pushed.
		LuaScriptMgr.PushArray(L, sceneLoadManager.validClusterChildCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SceneName(IntPtr L)
	{
		// SceneName is static, so this reads the shared class value with no instance lookup.
		LuaScriptMgr.Push(L, SceneLoadManager.SceneName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxXIndex(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxXIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxXIndex on a nil value");
			}
		}
		// Pushes the instance's maxXIndex as a Lua number.
		LuaScriptMgr.Push(L, sceneLoadManager.maxXIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxYIndex(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxYIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxYIndex on a nil value");
			}
		}
		LuaScriptMgr.Push(L, sceneLoadManager.maxYIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dependLoadManager(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dependLoadManager");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dependLoadManager on a nil value");
			}
		}
		// The cast to UnityEngine.Object selects the Push overload for Unity objects, not the
		// overload for plain objects.
		LuaScriptMgr.Push(L, (UnityEngine.Object)sceneLoadManager.dependLoadManager);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_loadState(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loadState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loadState on a nil value");
			}
		}
		// Boxing as Enum selects the Push overload for enum values.
		LuaScriptMgr.Push(L, (Enum)sceneLoadManager.loadState);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_GameRunning(IntPtr L)
	{
		// A Lua assignment passes the object at index 1, the key at index 2 and the new value at
		// index 3, which is why every setter reads position 3.
		SceneLoadManager.GameRunning = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CurrClusterLoadStep(IntPtr L)
	{
		// Lua numbers arrive as doubles, and the (int) cast truncates toward zero: 2.9 becomes 2
		// and -2.9 becomes -2.
		SceneLoadManager.CurrClusterLoadStep = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsLevel3(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsLevel3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsLevel3 on a nil value");
			}
		}
		// The new flag replaces the old one on this one instance only; other managers keep their
		// own value.
		sceneLoadManager.IsLevel3 = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DontLoadInLowMem(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DontLoadInLowMem");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DontLoadInLowMem on a nil value");
			}
		}
		sceneLoadManager.DontLoadInLowMem = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_validClustersX(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name validClustersX");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index validClustersX on a nil value");
			}
		}
		// GetArrayNumber<int> converts the Lua value into an int array, and that array replaces
		// the old reference as a whole; the old array is not edited in place.
		sceneLoadManager.validClustersX = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_validClustersY(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name validClustersY");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index validClustersY on a nil value");
			}
		}
		// Same conversion as validClustersX, applied to the Y array.
		sceneLoadManager.validClustersY = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_validClusterChildCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name validClusterChildCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index validClusterChildCount on a nil value");
			}
		}
		// Same conversion again, writing the child-count array.
		sceneLoadManager.validClusterChildCount = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SceneName(IntPtr L)
	{
		// Writes the static SceneName, so the change is seen through every instance and through
		// the class.
		SceneLoadManager.SceneName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxXIndex(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxXIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxXIndex on a nil value");
			}
		}
		// Truncated the same way as in set_CurrClusterLoadStep: 7.8 stores 7.
		sceneLoadManager.maxXIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxYIndex(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxYIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxYIndex on a nil value");
			}
		}
		// Truncation as above: 3.5 stores 3.
		sceneLoadManager.maxYIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_dependLoadManager(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dependLoadManager");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dependLoadManager on a nil value");
			}
		}
		// The value at index 3 is fetched as a SceneLoadManager Unity object and then cast through
		// object to the field's type.
		sceneLoadManager.dependLoadManager = (SceneLoadManager)(object)LuaScriptMgr.GetUnityObject(L, 3, typeof(SceneLoadManager));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_loadState(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLoadManager sceneLoadManager = (SceneLoadManager)luaObject;
		if (sceneLoadManager == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loadState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loadState on a nil value");
			}
		}
		// GetNetObject is asked for a LoadState, and the returned object is then unboxed into the
		// field.
		sceneLoadManager.loadState = (SceneLoadManager.LoadState)LuaScriptMgr.GetNetObject(L, 3, typeof(SceneLoadManager.LoadState));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsWorking(IntPtr L)
	{
		// Only the instance is expected, so a call with any other number of arguments is rejected
		// before work begins.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The type name is passed so the self lookup can say which type it expected when index 1
		// holds the wrong value.
		SceneLoadManager sceneLoadManager = (SceneLoadManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TL_SceneLoadSystem.SceneLoadManager");
		// The call is passed straight to the component, and its boolean result is pushed as the
		// only return value.
		bool b = sceneLoadManager.IsWorking();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// The __eq metamethod always receives the two operands being compared.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" cast turns any value that is not a UnityEngine.Object into null, so two such
		// values compare as equal.
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses Unity's overloaded ==, so a destroyed object compares equal to null as well as
		// to another reference to the same object.
		bool equal = left == right;
		LuaScriptMgr.Push(L, equal);
		return 1;
	}
}
