/*
 * Exposes the UnityEngine.UI.UIParticleRenderer component to Lua. Register passes the method table
 * and the field table to LuaScriptMgr.RegisterLib, naming UIBehaviour as the base type. Every
 * callback follows the same pattern: read arguments from the Lua stack, act on the component, push
 * any result, and return how many values were pushed. Field accessors find the component at stack
 * index 1, and setters read the new value from index 3.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_UIParticleRendererWrap
{
	/// <summary>
	/// Maps each Lua-visible name to its C# callback. The "__eq" entry makes Lua's == operator run
	/// Lua_Eq.
	/// </summary>
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("EnableRectClipping", EnableRectClipping),
		new LuaMethod("DisableRectClipping", DisableRectClipping),
		new LuaMethod("SetAllDirty", SetAllDirty),
		new LuaMethod("OnSorderChanged", OnSorderChanged),
		new LuaMethod("New", _CreateUnityEngine_UI_UIParticleRenderer),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Getter and setter callbacks for each property. hasRectClipping has a null setter, so it is
	/// read-only from Lua.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("RelativeSortingOrder", get_RelativeSortingOrder, set_RelativeSortingOrder),
		new LuaField("cull", get_cull, set_cull),
		new LuaField("hasRectClipping", get_hasRectClipping, null),
	};

	static Type classType = typeof(UnityEngine.UI.UIParticleRenderer);

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.UIParticleRenderer", typeof(UnityEngine.UI.UIParticleRenderer), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_UIParticleRenderer(IntPtr L)
	{
		// luaL_error raises a Lua error, so calling New from a script always fails instead of
		// creating the component.
		LuaDLL.luaL_error(L, "UnityEngine.UI.UIParticleRenderer class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RelativeSortingOrder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIParticleRenderer v = (UnityEngine.UI.UIParticleRenderer)o;

		// The cast throws for a value of another type, so this branch is reached only for nil or a
		// destroyed component, which Unity's == overload reports as null. A table at index 1 gets
		// an "unknown member" message; anything else gets the "nil value" message.
		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name RelativeSortingOrder");
			else
				LuaDLL.luaL_error(L, "attempt to index RelativeSortingOrder on a nil value");
		}

		// Returning 1 tells Lua that one value, the property, was pushed.
		LuaScriptMgr.Push(L, v.RelativeSortingOrder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cull(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIParticleRenderer v = (UnityEngine.UI.UIParticleRenderer)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name cull");
			else
				LuaDLL.luaL_error(L, "attempt to index cull on a nil value");
		}

		LuaScriptMgr.Push(L, v.cull);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hasRectClipping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIParticleRenderer v = (UnityEngine.UI.UIParticleRenderer)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name hasRectClipping");
			else
				LuaDLL.luaL_error(L, "attempt to index hasRectClipping on a nil value");
		}

		LuaScriptMgr.Push(L, v.hasRectClipping);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RelativeSortingOrder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIParticleRenderer v = (UnityEngine.UI.UIParticleRenderer)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name RelativeSortingOrder");
			else
				LuaDLL.luaL_error(L, "attempt to index RelativeSortingOrder on a nil value");
		}

		// The Lua number at index 3 is converted with an explicit Int32 cast, so any fraction is
		// dropped; for example, 2.7 becomes 2.
		v.RelativeSortingOrder = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		// Returns 0 because a setter leaves no result on the stack.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cull(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.UIParticleRenderer v = (UnityEngine.UI.UIParticleRenderer)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name cull");
			else
				LuaDLL.luaL_error(L, "attempt to index cull on a nil value");
		}

		v.cull = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableRectClipping(IntPtr L)
	{
		// Expects exactly two arguments: the component and the Rect.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.UIParticleRenderer obj = (UnityEngine.UI.UIParticleRenderer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.UIParticleRenderer");
		// Rect is a struct, so the boxed value from GetNetObject is unboxed here.
		UnityEngine.Rect arg0 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rect));
		obj.EnableRectClipping(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisableRectClipping(IntPtr L)
	{
		// Only the component itself is expected, so passing any extra argument fails the count
		// check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.UIParticleRenderer obj = (UnityEngine.UI.UIParticleRenderer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.UIParticleRenderer");
		obj.DisableRectClipping();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAllDirty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.UIParticleRenderer obj = (UnityEngine.UI.UIParticleRenderer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.UIParticleRenderer");
		obj.SetAllDirty();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSorderChanged(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.UIParticleRenderer obj = (UnityEngine.UI.UIParticleRenderer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.UIParticleRenderer");
		obj.OnSorderChanged();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as operator turns any value that is not a Unity object into null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's == overload treats a destroyed object as equal to null. Two values that are not
		// Unity objects both become null, so they compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
