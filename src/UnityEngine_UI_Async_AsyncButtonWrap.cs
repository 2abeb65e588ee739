/*
 * Exposes the AsyncButton component to Lua. Register builds a table of Lua-callable static
 * functions and hands it to LuaScriptMgr.RegisterLib under the dotted type name, with Button as
 * the base type. Each callback reads its arguments from the Lua stack, forwards the call to the
 * component, pushes any result, and returns how many values it pushed.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class UnityEngine_UI_Async_AsyncButtonWrap
{
	public UnityEngine_UI_Async_AsyncButtonWrap()
	{
	}

	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua code uses with a static callback below; the __eq entry
		// routes Lua's == operator on these objects to Lua_Eq.
		LuaMethod[] luaMethod = new LuaMethod[] { new LuaMethod("OnSpriteLoaded", new LuaCSFunction(UnityEngine_UI_Async_AsyncButtonWrap.OnSpriteLoaded)), new LuaMethod("OnSpriteUnLoad", new LuaCSFunction(UnityEngine_UI_Async_AsyncButtonWrap.OnSpriteUnLoad)), new LuaMethod("IsSpriteLoaded", new LuaCSFunction(UnityEngine_UI_Async_AsyncButtonWrap.IsSpriteLoaded)), new LuaMethod("New", new LuaCSFunction(UnityEngine_UI_Async_AsyncButtonWrap._CreateUnityEngine_UI_Async_AsyncButton)), new LuaMethod("GetClassType", new LuaCSFunction(UnityEngine_UI_Async_AsyncButtonWrap.GetClassType)), new LuaMethod("__eq", new LuaCSFunction(UnityEngine_UI_Async_AsyncButtonWrap.Lua_Eq)) };
		// This array is empty, so no properties of the button are registered here.
		LuaField[] luaField = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Async.AsyncButton", typeof(UnityEngine.UI.Async.AsyncButton), luaMethod, luaField, typeof(Button));
	}

	/// <summary>
	/// Lua cannot construct this component: New only raises a Lua error naming the type, and the
	/// return after it is never reached by Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_UI_Async_AsyncButton(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.UI.Async.AsyncButton class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine_UI_Async_AsyncButtonWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSpriteLoaded(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// CheckArgsCount has already required exactly one argument, so slot 1 must hold the
		// component itself, as passed by a colon call.
		UnityEngine.UI.Async.AsyncButton unityObjectSelf = (UnityEngine.UI.Async.AsyncButton)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Async.AsyncButton");
		unityObjectSelf.OnSpriteLoaded();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSpriteUnLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Async.AsyncButton unityObjectSelf = (UnityEngine.UI.Async.AsyncButton)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Async.AsyncButton");
		unityObjectSelf.OnSpriteUnLoad();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsSpriteLoaded(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Async.AsyncButton unityObjectSelf = (UnityEngine.UI.Async.AsyncButton)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Async.AsyncButton");
		// The bool is pushed so Lua receives true or false, and the 1 returned tells Lua one
		// result is on the stack.
		bool flag = unityObjectSelf.IsSpriteLoaded();
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-casts turn any value that is not a UnityEngine.Object into null. Unity's == also
		// equates a destroyed object with null, so two such operands compare true.
		UnityEngine.Object luaObject = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool flag = luaObject == obj;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	private static Type classType = typeof(UnityEngine.UI.Async.AsyncButton);
}
