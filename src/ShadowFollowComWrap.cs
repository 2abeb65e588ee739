/// <summary>
/// Exposes the ShadowFollowCom component to Lua: Register passes tables of method and field
/// callbacks to LuaScriptMgr.RegisterLib under the Lua name "ShadowFollowCom", with MonoBehaviour
/// as its base type. Each callback reads its arguments from the Lua stack L and returns how many
/// results it pushed back. The field getters and setters share one check: the component comes from
/// stack slot 1, and if it is missing a Lua error is raised whose wording depends on whether slot 1
/// held a table.
/// </summary>
public class ShadowFollowComWrap
{
	public static void Register(System.IntPtr L)
	{
		LuaInterface.LuaMethod[] methods = new LuaInterface.LuaMethod[]
		{
			new LuaInterface.LuaMethod("SetHeightTarget", SetHeightTarget), new LuaInterface.LuaMethod("New", _CreateShadowFollowCom), new LuaInterface.LuaMethod("GetClassType", GetClassType), new LuaInterface.LuaMethod("__eq", Lua_Eq),
		};

		LuaInterface.LuaField[] fields = new LuaInterface.LuaField[]
		{
			new LuaInterface.LuaField("_heightTarget", get__heightTarget, set__heightTarget), new LuaInterface.LuaField("_startForwardDiff", get__startForwardDiff, set__startForwardDiff),
		};

		LuaScriptMgr.RegisterLib(L, "ShadowFollowCom", typeof(ShadowFollowCom), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateShadowFollowCom(System.IntPtr L)
	{
		// Lua code cannot create this component with New; calling it raises a Lua error instead.
		LuaInterface.LuaDLL.luaL_error(L, "ShadowFollowCom class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__heightTarget(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShadowFollowCom obj = (ShadowFollowCom)luaObject;

		// A null here means slot 1 held no ShadowFollowCom: a table gets the unknown-member
		// message, anything else (such as nil) the nil-index message.
		if (obj == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _heightTarget");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _heightTarget on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._heightTarget);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__startForwardDiff(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShadowFollowCom obj = (ShadowFollowCom)luaObject;

		if (obj == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _startForwardDiff");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _startForwardDiff on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._startForwardDiff);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__heightTarget(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShadowFollowCom obj = (ShadowFollowCom)luaObject;

		if (obj == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _heightTarget");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _heightTarget on a nil value");
			}
		}

		// Setters take the new value from slot 3 because the stack holds the object, the key and
		// then the value.
		obj._heightTarget = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__startForwardDiff(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShadowFollowCom obj = (ShadowFollowCom)luaObject;

		if (obj == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _startForwardDiff");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _startForwardDiff on a nil value");
			}
		}

		// Lua numbers arrive as doubles and are narrowed to float here, so very precise values
		// lose digits.
		obj._startForwardDiff = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetHeightTarget(System.IntPtr L)
	{
		// Exactly two arguments are required, the component itself and the Transform to pass to
		// SetHeightTarget.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShadowFollowCom obj = (ShadowFollowCom)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShadowFollowCom");
		UnityEngine.Transform target = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		obj.SetHeightTarget(target);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both sides go through UnityEngine.Object's == operator, which treats a destroyed object
		// as equal to null; values that are not Unity objects become null through the as cast, so
		// two of them compare equal.
		bool result = left == right;
		LuaScriptMgr.Push(L, result);
		return 1;
	}

	/// <summary>
	/// Cached type that GetClassType pushes to Lua.
	/// </summary>
	static System.Type classType = typeof(ShadowFollowCom);
}
