/*
 * Exposes the AsyncImage component to Lua with Image as its registered base type. Register lists
 * method callbacks and two properties, sprite and spriteId, each backed by a getter and a setter
 * callback. Method callbacks check the argument count, take the component from stack slot 1,
 * forward the call and push any result. Property callbacks take the object from slot 1 and raise a
 * Lua error if it does not resolve, with a message that tells a table apart from a nil value. Each
 * callback returns the number of results it left on the Lua stack.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class UnityEngine_UI_Async_AsyncImageWrap
{
	public UnityEngine_UI_Async_AsyncImageWrap()
	{
	}

	public static void Register(IntPtr L)
	{
		// Start, OnEnable and OnDisable are registered as ordinary methods, so Lua code can call
		// these lifecycle-named methods directly.
		LuaMethod[] luaMethod = new LuaMethod[] { new LuaMethod("OnAsyncSpriteDirty", new LuaCSFunction(UnityEngine_UI_Async_AsyncImageWrap.OnAsyncSpriteDirty)), new LuaMethod("Start", new LuaCSFunction(UnityEngine_UI_Async_AsyncImageWrap.Start)), new LuaMethod("OnEnable", new LuaCSFunction(UnityEngine_UI_Async_AsyncImageWrap.OnEnable)), new LuaMethod("OnDisable", new LuaCSFunction(UnityEngine_UI_Async_AsyncImageWrap.OnDisable)), new LuaMethod("LoadSpriteByUrl", new LuaCSFunction(UnityEngine_UI_Async_AsyncImageWrap.LoadSpriteByUrl)), new LuaMethod("OnSpriteLoaded", new LuaCSFunction(UnityEngine_UI_Async_AsyncImageWrap.OnSpriteLoaded)), new LuaMethod("OnSpriteUnLoad", new LuaCSFunction(UnityEngine_UI_Async_AsyncImageWrap.OnSpriteUnLoad)), new LuaMethod("IsSpriteLoaded", new LuaCSFunction(UnityEngine_UI_Async_AsyncImageWrap.IsSpriteLoaded)), new LuaMethod("New", new LuaCSFunction(UnityEngine_UI_Async_AsyncImageWrap._CreateUnityEngine_UI_Async_AsyncImage)), new LuaMethod("GetClassType", new LuaCSFunction(UnityEngine_UI_Async_AsyncImageWrap.GetClassType)), new LuaMethod("__eq", new LuaCSFunction(UnityEngine_UI_Async_AsyncImageWrap.Lua_Eq)) };
		// Each LuaField pairs a property name with a getter and a setter, so both properties are
		// readable and writable from Lua.
		LuaField[] luaField = new LuaField[] { new LuaField("sprite", new LuaCSFunction(UnityEngine_UI_Async_AsyncImageWrap.get_sprite), new LuaCSFunction(UnityEngine_UI_Async_AsyncImageWrap.set_sprite)), new LuaField("spriteId", new LuaCSFunction(UnityEngine_UI_Async_AsyncImageWrap.get_spriteId), new LuaCSFunction(UnityEngine_UI_Async_AsyncImageWrap.set_spriteId)) };
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Async.AsyncImage", typeof(UnityEngine.UI.Async.AsyncImage), luaMethod, luaField, typeof(Image));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_UI_Async_AsyncImage(IntPtr L)
	{
		// Construction from Lua is refused: New raises a Lua error naming the type.
		LuaDLL.luaL_error(L, "UnityEngine.UI.Async.AsyncImage class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached System.Type for AsyncImage as the single result.
		LuaScriptMgr.Push(L, UnityEngine_UI_Async_AsyncImageWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sprite(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		// The direct cast throws for a non-null object of another type, while an unresolved slot
		// yields null and takes the error branch below.
		UnityEngine.UI.Async.AsyncImage asyncImage = (UnityEngine.UI.Async.AsyncImage)luaObject;
		if (asyncImage == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			// A table in slot 1 means Lua looked up sprite on a plain table, so the message
			// reports an unknown member. Any other type is reported as indexing a nil value.
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sprite");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sprite on a nil value");
			}
		}
		LuaScriptMgr.Push(L, asyncImage.sprite);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_spriteId(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Async.AsyncImage asyncImage = (UnityEngine.UI.Async.AsyncImage)luaObject;
		if (asyncImage == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name spriteId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index spriteId on a nil value");
			}
		}
		// spriteId is a string, matching the GetString read in set_spriteId.
		LuaScriptMgr.Push(L, asyncImage.spriteId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sprite(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Async.AsyncImage asyncImage = (UnityEngine.UI.Async.AsyncImage)luaObject;
		if (asyncImage == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sprite");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sprite on a nil value");
			}
		}
		// The new value sits in slot 3, after the object in slot 1. GetUnityObject converts it,
		// checking it against typeof(Sprite).
		asyncImage.sprite = (Sprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(Sprite));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_spriteId(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Async.AsyncImage asyncImage = (UnityEngine.UI.Async.AsyncImage)luaObject;
		if (asyncImage == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name spriteId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index spriteId on a nil value");
			}
		}
		// As in the sprite setter, the new string value is read from slot 3.
		asyncImage.spriteId = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAsyncSpriteDirty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 must be the component itself, as passed by a colon call with no further
		// arguments.
		UnityEngine.UI.Async.AsyncImage unityObjectSelf = (UnityEngine.UI.Async.AsyncImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Async.AsyncImage");
		unityObjectSelf.OnAsyncSpriteDirty();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Start(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Async.AsyncImage unityObjectSelf = (UnityEngine.UI.Async.AsyncImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Async.AsyncImage");
		unityObjectSelf.Start();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEnable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Async.AsyncImage unityObjectSelf = (UnityEngine.UI.Async.AsyncImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Async.AsyncImage");
		unityObjectSelf.OnEnable();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDisable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Async.AsyncImage unityObjectSelf = (UnityEngine.UI.Async.AsyncImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Async.AsyncImage");
		unityObjectSelf.OnDisable();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadSpriteByUrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Async.AsyncImage unityObjectSelf = (UnityEngine.UI.Async.AsyncImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Async.AsyncImage");
		// CheckArgsCount has required exactly two arguments: the component in slot 1 and the URL,
		// read from slot 2 as a Lua string.
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		unityObjectSelf.LoadSpriteByUrl(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSpriteLoaded(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Async.AsyncImage unityObjectSelf = (UnityEngine.UI.Async.AsyncImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Async.AsyncImage");
		unityObjectSelf.OnSpriteLoaded();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSpriteUnLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Async.AsyncImage unityObjectSelf = (UnityEngine.UI.Async.AsyncImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Async.AsyncImage");
		unityObjectSelf.OnSpriteUnLoad();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsSpriteLoaded(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Async.AsyncImage unityObjectSelf = (UnityEngine.UI.Async.AsyncImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Async.AsyncImage");
		// The bool result is pushed so Lua receives true or false as the single result.
		bool flag = unityObjectSelf.IsSpriteLoaded();
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are cast with as, so non-Unity values become null. Unity's overloaded ==
		// also treats a destroyed object as null, so it equals any other null operand.
		UnityEngine.Object luaObject = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool flag = luaObject == obj;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	/// <summary>
	/// The cached Type that GetClassType hands back to Lua.
	/// </summary>
	private static Type classType = typeof(UnityEngine.UI.Async.AsyncImage);
}
