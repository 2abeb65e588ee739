/*
 * Exposes a CameraFollow component to Lua with SetDistance and SetTarget and no fields, registered
 * through LuaScriptMgr.RegisterLib with MonoBehaviour as the base type. Each callback checks the
 * argument count, reads the component from slot 1, converts the remaining slots and forwards them.
 */
using LuaInterface;

public class CameraFollowWrap
{
	static System.Type classType = typeof(CameraFollow);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("SetDistance", SetDistance),
			new LuaMethod("SetTarget", SetTarget),
			new LuaMethod("New", _CreateCameraFollow),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// This table is empty, so Lua can neither read nor write any component fields through it.
		LuaField[] fields = new LuaField[]{
		};

		LuaScriptMgr.RegisterLib(L, "CameraFollow", typeof(CameraFollow), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCameraFollow(System.IntPtr L)
	{
		// luaL_error does not return, so New always fails.
		LuaDLL.luaL_error(L, "CameraFollow class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetDistance(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CameraFollow obj = (CameraFollow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CameraFollow");
		// Both numbers are narrowed from double to float and passed in stack order.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.SetDistance(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetTarget(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CameraFollow obj = (CameraFollow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CameraFollow");
		// Slot 2 is fetched as a GameObject and cast before it is passed to SetTarget.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.SetTarget(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-casts make any value that is not a UnityEngine.Object null, so two such values
		// compare as equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
