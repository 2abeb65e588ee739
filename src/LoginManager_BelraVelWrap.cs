/*
 * Binds the LoginManager_BelraVel MonoBehaviour into a Lua state so scripts can read and assign
 * its scene references and drive its login, role creation and role selection steps. Register hands
 * LuaScriptMgr.RegisterLib two tables, one of callable functions and one of field getter and
 * setter pairs, and scripts can only reach these names after that call. Field accessors resolve
 * the target from stack index 1 and raise a Lua error when it is missing. Method callbacks first
 * check the exact argument count and then fetch self through GetUnityObjectSelf. Apart from the
 * cached classType, no state is kept here.
 */
using LuaInterface;

/// <summary>
/// Exposes LoginManager_BelraVel to Lua under the same name, as a set of static callbacks. Every
/// callback reads its arguments from the Lua stack and returns how many results it pushed back.
/// </summary>
public class LoginManager_BelraVelWrap
{
	/// <summary>
	/// Each LuaMethod pairs a Lua-visible name with a static callback. Lua name and C# method match
	/// everywhere except New, which maps to _CreateLoginManager_BelraVel, and __eq, which maps to
	/// Lua_Eq.
	/// </summary>
	public static void Register(System.IntPtr L) 
	{
		// Instance entries expect the manager as their first Lua argument, so scripts call them
		// with a colon. GetCurrInstance and GetClassType take no self.
		LuaMethod[] regs = new LuaMethod[]{new LuaMethod("GetCurrInstance", GetCurrInstance)
		, new LuaMethod("GetSelRoleRoot", GetSelRoleRoot)
		, new LuaMethod("StartLogin", StartLogin)
		, new LuaMethod("StartCreateRole", StartCreateRole)
		, new LuaMethod("StartSelRole", StartSelRole)
		, new LuaMethod("OnClickLoginButton", OnClickLoginButton)
		, new LuaMethod("OnClickCreatePanel_Pro", OnClickCreatePanel_Pro)
		, new LuaMethod("OnClickCreatePanel_Create", OnClickCreatePanel_Create)
		, new LuaMethod("OnClickCreatePanel_RandomName", OnClickCreatePanel_RandomName)
		, new LuaMethod("SetCreateName", SetCreateName)
		, new LuaMethod("OnClickSelRolePanel_Role", OnClickSelRolePanel_Role)
		, new LuaMethod("OnClickSelRolePanel_CreateRole", OnClickSelRolePanel_CreateRole)
		, new LuaMethod("OnClickSelRolePanel_LoginGame", OnClickSelRolePanel_LoginGame)
		, new LuaMethod("OnCreateRolePrepared", OnCreateRolePrepared)
		, new LuaMethod("OnSelRolePrepared", OnSelRolePrepared)
		, new LuaMethod("New", _CreateLoginManager_BelraVel)
		, new LuaMethod("GetClassType", GetClassType)
		, new LuaMethod("__eq", Lua_Eq)
		};

		// The same names are repeated inside each accessor's error text, so renaming a field means
		// changing the string here and in both of its accessors.
		LuaField[] fields = new LuaField[]{new LuaField("startCG", get_startCG, set_startCG)
		, new LuaField("accountPanel", get_accountPanel, set_accountPanel)
		, new LuaField("createPanel", get_createPanel, set_createPanel)
		, new LuaField("createPanelInputObj", get_createPanelInputObj, set_createPanelInputObj)
		, new LuaField("selRolePanel", get_selRolePanel, set_selRolePanel)
		, new LuaField("createCG", get_createCG, set_createCG)
		, new LuaField("selRoleCG", get_selRoleCG, set_selRoleCG)
		, new LuaField("CreateCGRoots", get_CreateCGRoots, set_CreateCGRoots)
		, new LuaField("CreateCGs", get_CreateCGs, set_CreateCGs)
		, new LuaField("SelRoleCGRoots", get_SelRoleCGRoots, set_SelRoleCGRoots)
		, new LuaField("SelRoleCGs", get_SelRoleCGs, set_SelRoleCGs)
		};

		// The string is the global name scripts use, and UnityEngine.MonoBehaviour is passed as
		// the base type for the registered library.
		LuaScriptMgr.RegisterLib(L, "LoginManager_BelraVel", typeof(LoginManager_BelraVel), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Backs the Lua name New. luaL_error raises a Lua error and does not return normally, so
	/// scripts cannot construct this manager from Lua, and the return 0 only satisfies the
	/// LuaCSFunction signature. The MonoPInvokeCallback attribute on each callback lets Mono's
	/// ahead-of-time compilation hand these static methods to native Lua as function pointers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateLoginManager_BelraVel(System.IntPtr L)
	{
		LuaDLL.luaL_error(L, "LoginManager_BelraVel class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// classType is a static field set when the wrapper type is first used, so every call
		// pushes the same Type object and any stack arguments are ignored.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter reached when a script reads startCG: index 1 holds the object and index 2 the field
	/// name, and exactly one value is pushed back. The other GameObject getters below follow this
	/// shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_startCG(System.IntPtr L)
	{
		// Stack index 1 is the object being indexed. When it does not resolve to a
		// LoginManager_BelraVel, the branch below raises one of two errors. Passing a Lua table
		// means the member name is unknown. Passing anything else is reported as indexing a nil
		// value.
		object o = LuaScriptMgr.GetLuaObject(L, 1);LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startCG");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startCG on a nil value");
			}
		}
		// Push is chosen by the field's static type, here GameObject. The null branch above raises
		// before this line, so obj is never dereferenced when it is missing.
		LuaScriptMgr.Push(L, obj.startCG);
		return 1;
	}

	/// <summary>
	/// Same lookup and error rules as get_startCG, applied to accountPanel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_accountPanel(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name accountPanel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index accountPanel on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.accountPanel);
		return 1;
	}

	/// <summary>
	/// Same lookup and error rules as get_startCG, applied to createPanel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_createPanel(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name createPanel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index createPanel on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.createPanel);
		return 1;
	}

	/// <summary>
	/// Same lookup and error rules as get_startCG, applied to createPanelInputObj.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_createPanelInputObj(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name createPanelInputObj");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index createPanelInputObj on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.createPanelInputObj);
		return 1;
	}

	/// <summary>
	/// Same lookup and error rules as get_startCG, applied to selRolePanel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_selRolePanel(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name selRolePanel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index selRolePanel on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.selRolePanel);
		return 1;
	}

	/// <summary>
	/// Same lookup and error rules as get_startCG, applied to createCG and then, below, to
	/// selRoleCG.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_createCG(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name createCG");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index createCG on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.createCG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_selRoleCG(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name selRoleCG");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index selRoleCG on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.selRoleCG);
		return 1;
	}

	/// <summary>
	/// The list-typed fields use the same lookup as the GameObject getters. However, they push
	/// through PushObject, the general object push, instead of the Push calls used above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CreateCGRoots(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CreateCGRoots");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CreateCGRoots on a nil value");
			}
		}
		// CreateCGRoots is a List of GameObject, pushed as a single value rather than element by
		// element.
		LuaScriptMgr.PushObject(L, obj.CreateCGRoots);
		return 1;
	}

	/// <summary>
	/// CreateCGs holds CinemaDirector.Cutscene entries and is pushed the same way as CreateCGRoots.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CreateCGs(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CreateCGs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CreateCGs on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, obj.CreateCGs);
		return 1;
	}

	/// <summary>
	/// Same list handling as get_CreateCGRoots, applied to SelRoleCGRoots.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SelRoleCGRoots(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SelRoleCGRoots");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SelRoleCGRoots on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, obj.SelRoleCGRoots);
		return 1;
	}

	/// <summary>
	/// Same list handling as get_CreateCGs, applied to SelRoleCGs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SelRoleCGs(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SelRoleCGs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SelRoleCGs on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, obj.SelRoleCGs);
		return 1;
	}

	/// <summary>
	/// Setter reached by an assignment such as mgr.startCG = go. Index 1 is mgr, index 2 is the
	/// string startCG and index 3 is go. Only index 3 is read, and 0 is returned because an
	/// assignment yields no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_startCG(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		// The null check runs before any write, so assigning through a missing object raises a Lua
		// error and leaves every field unchanged.
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startCG");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startCG on a nil value");
			}
		}
		// The type handed to GetUnityObject matches the field type, since the result is cast
		// straight to GameObject. Changing the field's type means changing both the typeof and the
		// cast.
		obj.startCG = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	/// <summary>
	/// Same index 1 and index 3 layout as set_startCG, writing accountPanel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_accountPanel(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name accountPanel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index accountPanel on a nil value");
			}
		}
		obj.accountPanel = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	/// <summary>
	/// Same index 1 and index 3 layout as set_startCG, writing createPanel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_createPanel(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name createPanel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index createPanel on a nil value");
			}
		}
		obj.createPanel = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	/// <summary>
	/// Same index 1 and index 3 layout as set_startCG, writing createPanelInputObj.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_createPanelInputObj(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name createPanelInputObj");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index createPanelInputObj on a nil value");
			}
		}
		obj.createPanelInputObj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	/// <summary>
	/// Same index 1 and index 3 layout as set_startCG, writing selRolePanel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_selRolePanel(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name selRolePanel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index selRolePanel on a nil value");
			}
		}
		obj.selRolePanel = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	/// <summary>
	/// Same index 1 and index 3 layout as set_startCG, writing createCG and then, below, selRoleCG.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_createCG(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name createCG");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index createCG on a nil value");
			}
		}
		obj.createCG = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_selRoleCG(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name selRoleCG");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index selRoleCG on a nil value");
			}
		}
		obj.selRoleCG = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	/// <summary>
	/// List fields are read with GetNetObject instead of GetUnityObject, because a List is a plain
	/// .NET object rather than a UnityEngine.Object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CreateCGRoots(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CreateCGRoots");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CreateCGRoots on a nil value");
			}
		}
		// The typeof argument tells GetNetObject which List type to expect, and the result is cast
		// directly to that same type.
		obj.CreateCGRoots = (System.Collections.Generic.List<UnityEngine.GameObject>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
		return 0;
	}

	/// <summary>
	/// Same as set_CreateCGRoots, but the list element type is CinemaDirector.Cutscene.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CreateCGs(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CreateCGs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CreateCGs on a nil value");
			}
		}
		obj.CreateCGs = (System.Collections.Generic.List<CinemaDirector.Cutscene>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<CinemaDirector.Cutscene>));
		return 0;
	}

	/// <summary>
	/// Same handling as set_CreateCGRoots, writing SelRoleCGRoots.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_SelRoleCGRoots(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SelRoleCGRoots");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SelRoleCGRoots on a nil value");
			}
		}
		obj.SelRoleCGRoots = (System.Collections.Generic.List<UnityEngine.GameObject>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
		return 0;
	}

	/// <summary>
	/// Same handling as set_CreateCGs, writing SelRoleCGs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_SelRoleCGs(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LoginManager_BelraVel obj = (LoginManager_BelraVel)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SelRoleCGs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SelRoleCGs on a nil value");
			}
		}
		obj.SelRoleCGs = (System.Collections.Generic.List<CinemaDirector.Cutscene>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<CinemaDirector.Cutscene>));
		return 0;
	}

	/// <summary>
	/// Static binding, so CheckArgsCount(L, 0) demands an empty stack. Scripts call
	/// LoginManager_BelraVel.GetCurrInstance() with a dot, because a colon call would pass the
	/// class table as an argument, make the count 1 and raise an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetCurrInstance(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LoginManager_BelraVel instance = LoginManager_BelraVel.GetCurrInstance();
		LuaScriptMgr.Push(L, instance);
		return 1;
	}

	/// <summary>
	/// The count of 1 is self alone: mgr:GetSelRoleRoot() puts mgr at index 1 and nothing after it.
	/// The returned GameObject is the single pushed result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSelRoleRoot(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LoginManager_BelraVel o = (LoginManager_BelraVel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoginManager_BelraVel");
		UnityEngine.GameObject root = o.GetSelRoleRoot();
		LuaScriptMgr.Push(L, root);
		return 1;
	}

	/// <summary>
	/// Same self-only shape as GetSelRoleRoot, but nothing is pushed, so the Lua call yields no
	/// values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StartLogin(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LoginManager_BelraVel o = (LoginManager_BelraVel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoginManager_BelraVel");
		o.StartLogin();
		return 0;
	}

	/// <summary>
	/// Self-only like StartLogin; it runs StartCreateRole on the manager and returns nothing to
	/// Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StartCreateRole(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LoginManager_BelraVel o = (LoginManager_BelraVel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoginManager_BelraVel");
		o.StartCreateRole();
		return 0;
	}

	/// <summary>
	/// Self-only like StartLogin; it runs StartSelRole on the manager and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StartSelRole(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LoginManager_BelraVel o = (LoginManager_BelraVel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoginManager_BelraVel");
		o.StartSelRole();
		return 0;
	}

	/// <summary>
	/// Takes two arguments, self at index 1 and a GameObject at index 2. For example,
	/// mgr:OnClickLoginButton(button) gives a count of 2. A dot call without mgr, or an extra
	/// argument, changes the count and raises an error before the manager is touched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnClickLoginButton(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LoginManager_BelraVel o = (LoginManager_BelraVel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoginManager_BelraVel");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		o.OnClickLoginButton(arg0);
		return 0;
	}

	/// <summary>
	/// Same two-argument shape as OnClickLoginButton, forwarding the GameObject to
	/// OnClickCreatePanel_Pro.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnClickCreatePanel_Pro(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LoginManager_BelraVel o = (LoginManager_BelraVel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoginManager_BelraVel");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		o.OnClickCreatePanel_Pro(arg0);
		return 0;
	}

	/// <summary>
	/// Same two-argument shape as OnClickLoginButton, forwarding the GameObject to
	/// OnClickCreatePanel_Create.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnClickCreatePanel_Create(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LoginManager_BelraVel o = (LoginManager_BelraVel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoginManager_BelraVel");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		o.OnClickCreatePanel_Create(arg0);
		return 0;
	}

	/// <summary>
	/// Same two-argument shape as OnClickLoginButton, forwarding the GameObject to
	/// OnClickCreatePanel_RandomName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnClickCreatePanel_RandomName(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LoginManager_BelraVel o = (LoginManager_BelraVel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoginManager_BelraVel");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		o.OnClickCreatePanel_RandomName(arg0);
		return 0;
	}

	/// <summary>
	/// Two arguments like the click handlers, but index 2 is read as a string through GetLuaString
	/// instead of as a GameObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetCreateName(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LoginManager_BelraVel o = (LoginManager_BelraVel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoginManager_BelraVel");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		o.SetCreateName(arg0);
		return 0;
	}

	/// <summary>
	/// Same two-argument shape as OnClickLoginButton, forwarding the GameObject to
	/// OnClickSelRolePanel_Role.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnClickSelRolePanel_Role(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LoginManager_BelraVel o = (LoginManager_BelraVel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoginManager_BelraVel");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		o.OnClickSelRolePanel_Role(arg0);
		return 0;
	}

	/// <summary>
	/// Same two-argument shape as OnClickLoginButton, forwarding the GameObject to
	/// OnClickSelRolePanel_CreateRole.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnClickSelRolePanel_CreateRole(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LoginManager_BelraVel o = (LoginManager_BelraVel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoginManager_BelraVel");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		o.OnClickSelRolePanel_CreateRole(arg0);
		return 0;
	}

	/// <summary>
	/// Same two-argument shape as OnClickLoginButton, forwarding the GameObject to
	/// OnClickSelRolePanel_LoginGame.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnClickSelRolePanel_LoginGame(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LoginManager_BelraVel o = (LoginManager_BelraVel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoginManager_BelraVel");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		o.OnClickSelRolePanel_LoginGame(arg0);
		return 0;
	}

	/// <summary>
	/// Self-only like StartLogin; it runs OnCreateRolePrepared and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnCreateRolePrepared(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LoginManager_BelraVel o = (LoginManager_BelraVel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoginManager_BelraVel");
		o.OnCreateRolePrepared();
		return 0;
	}

	/// <summary>
	/// Self-only like StartLogin; it runs OnSelRolePrepared and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnSelRolePrepared(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LoginManager_BelraVel o = (LoginManager_BelraVel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoginManager_BelraVel");
		o.OnSelRolePrepared();
		return 0;
	}

	/// <summary>
	/// Backs __eq, so Lua's == between two wrapped objects runs here and pushes one boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as conversion yields null for any value that is not a UnityEngine.Object, so two
		// such values both become null and compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded == operator, which treats a destroyed object
		// as equal to null. A destroyed manager therefore compares equal to a non-Unity value, and
		// reference identity alone does not decide the result.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached Type that GetClassType pushes; it is set once, when the wrapper class is first used.
	/// </summary>
	static System.Type classType = typeof(LoginManager_BelraVel);
}
