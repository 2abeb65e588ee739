/*
 * Exposes UnityEngine.UI.Async.AsyncToggle to Lua. Register places three instance methods, a
 * blocked constructor, a type query and an equality metamethod into one table under the type's
 * dotted name. Each callback reads its arguments from the Lua stack, calls the C# member, pushes
 * any result, and returns how many values it pushed.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_Async_AsyncToggleWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnSpriteLoaded", OnSpriteLoaded),
			new LuaMethod("OnSpriteUnLoad", OnSpriteUnLoad),
			new LuaMethod("IsSpriteLoaded", IsSpriteLoaded),
			new LuaMethod("New", _CreateUnityEngine_UI_Async_AsyncToggle),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		LuaField[] fields = new LuaField[]
		{
		};
		// No fields are exposed, and UnityEngine.UI.Toggle is given as the base type.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Async.AsyncToggle", typeof(UnityEngine.UI.Async.AsyncToggle), regs, fields, typeof(UnityEngine.UI.Toggle));
	}
	
	/// <summary>
	/// This always raises a Lua error, so instances cannot be constructed from Lua and must come
	/// from existing objects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_Async_AsyncToggle(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.UI.Async.AsyncToggle class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSpriteLoaded(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Async.AsyncToggle obj = (UnityEngine.UI.Async.AsyncToggle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Async.AsyncToggle");
		obj.OnSpriteLoaded();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSpriteUnLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Async.AsyncToggle obj = (UnityEngine.UI.Async.AsyncToggle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Async.AsyncToggle");
		obj.OnSpriteUnLoad();
		return 0;
	}
	
	/// <summary>
	/// Slot 1 must hold the toggle itself, and exactly one argument is accepted. The method returns
	/// 1 because the boolean is the only value pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSpriteLoaded(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Async.AsyncToggle obj = (UnityEngine.UI.Async.AsyncToggle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Async.AsyncToggle");
		System.Boolean o = obj.IsSpriteLoaded();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	/// <summary>
	/// Any value that is not a UnityEngine.Object becomes null through the as cast. The comparison
	/// then uses Unity's overloaded ==, under which a destroyed object equals null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	static Type classType = typeof(UnityEngine.UI.Async.AsyncToggle);
}
