/*
 * Exposes AnimatorEvent to Lua. Register builds tables of method and field callbacks and passes
 * them to LuaScriptMgr.RegisterLib under the name "AnimatorEvent", with MonoBehaviour as the base
 * type. Each callback reads its arguments from the Lua stack at L, calls into AnimatorEvent, and
 * returns how many values it pushed. actorKey belongs to each instance, but the three function
 * fields are static, so setting one through any instance changes it for every AnimatorEvent.
 */
using System;
using LuaInterface;

public class AnimatorEventWrap
{
	public static void Register(IntPtr L)
	{
		// The string names are what Lua scripts see. The "__eq" entry routes Lua's == on these
		// objects to Lua_Eq.
		LuaMethod[] methods = new LuaMethod[]
		{			
			new LuaMethod("OnAnimationEvent", OnAnimationEvent),
			new LuaMethod("OnAnimationSound", OnAnimationSound),
			new LuaMethod("OnAnimationEffect", OnAnimationEffect),
			new LuaMethod("New", _CreateAnimatorEvent),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{			
			new LuaField("actorKey", get_actorKey, set_actorKey),
			new LuaField("luaFunc", get_luaFunc, set_luaFunc),
			new LuaField("luaFuncSound", get_luaFuncSound, set_luaFuncSound),
			new LuaField("luaFuncEffect", get_luaFuncEffect, set_luaFuncEffect),
		};

		LuaScriptMgr.RegisterLib(L, "AnimatorEvent", typeof(AnimatorEvent), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAnimatorEvent(IntPtr L)
	{
		// New always raises a Lua error instead of constructing, so scripts can only use
		// AnimatorEvent objects created on the C# side.
		LuaDLL.luaL_error(L, "AnimatorEvent class does not have a constructor function");
		return 0;
	}

    static Type classType = typeof(AnimatorEvent);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_actorKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AnimatorEvent obj = (AnimatorEvent)o;

		// A null result means index 1 held no AnimatorEvent. A table there gets the unknown-member
		// message, and any other value gets the nil-value message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name actorKey");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index actorKey on a nil value");
			}
		}

        LuaScriptMgr.Push(L, obj.actorKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaFunc(IntPtr L)
	{
        // The field is static, so the object at index 1 is never read.
        LuaScriptMgr.Push(L, AnimatorEvent.luaFunc);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaFuncSound(IntPtr L)
	{
        LuaScriptMgr.Push(L, AnimatorEvent.luaFuncSound);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaFuncEffect(IntPtr L)
	{
        LuaScriptMgr.Push(L, AnimatorEvent.luaFuncEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_actorKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        AnimatorEvent obj = (AnimatorEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name actorKey");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index actorKey on a nil value");
			}
		}

        // The new value comes from stack index 3, and index 2 is not read.
        obj.actorKey = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaFunc(IntPtr L)
	{
        // This replaces the single shared callback for all instances.
        AnimatorEvent.luaFunc = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaFuncSound(IntPtr L)
	{
        AnimatorEvent.luaFuncSound = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaFuncEffect(IntPtr L)
	{
        AnimatorEvent.luaFuncEffect = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimationEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
        // The call must have exactly two arguments: self at index 1 and the event string at index
        // 2.
        AnimatorEvent obj = (AnimatorEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AnimatorEvent");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnAnimationEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimationSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AnimatorEvent obj = (AnimatorEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AnimatorEvent");
		// The int cast truncates the Lua number toward zero, so 2.9 becomes 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnAnimationSound(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimationEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AnimatorEvent obj = (AnimatorEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AnimatorEvent");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnAnimationEffect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// The as cast yields null for values that are not UnityEngine.Object, so two such values
		// compare equal here.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
