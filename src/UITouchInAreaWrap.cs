/*
 * Exposes the UITouchInArea component to Lua in the same way as the other wrapper. Register pairs
 * the method callbacks and one field accessor pair with LuaScriptMgr.RegisterLib, naming
 * UIBehaviour as the base type. Method callbacks take the instance from slot 1 and, for the
 * pointer handlers, a PointerEventData from slot 2. They then call the component directly, letting
 * Lua invoke its enter, exit, down and up handlers. The OnTouchInArea getter and setter expose the
 * component's event object and turn a missing instance into a Lua error. New always raises an
 * error, so instances must come from the Unity side.
 */
using System;
using UnityEngine;
using LuaInterface;

public class UITouchInAreaWrap
{
	public static void Register(IntPtr L)
	{
		// The Lua names match the component's member names as spelled, including OnDestory.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnDestory", OnDestory),
			new LuaMethod("OnPointerEnter", OnPointerEnter),
			new LuaMethod("OnPointerExit", OnPointerExit),
			new LuaMethod("OnPointerDown", OnPointerDown),
			new LuaMethod("OnPointerUp", OnPointerUp),
			new LuaMethod("New", _CreateUITouchInArea),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		LuaField[] fields = new LuaField[]
		{
			new LuaField("OnTouchInArea", get_OnTouchInArea, set_OnTouchInArea),
		};
		
		LuaScriptMgr.RegisterLib(L, "UITouchInArea", typeof(UITouchInArea), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUITouchInArea(IntPtr L)
	{
		// luaL_error raises the Lua error, so this always fails. The return value only fits the
		// signature.
		LuaDLL.luaL_error(L, "UITouchInArea class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnTouchInArea(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        // This is the same null check used across these wrappers. A table in slot 1 reports an
        // unknown member, and any other value reports a nil index.
        UITouchInArea self = (UITouchInArea)o;
        
        if (self == null)
        {
            LuaTypes argType = LuaDLL.lua_type(L, 1);
            
            if (argType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name OnTouchInArea");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index OnTouchInArea on a nil value");
            }
        }
        
        // One value is returned: the component's current TouchInAreaEvent.
        LuaScriptMgr.PushObject(L, self.OnTouchInArea);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnTouchInArea(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UITouchInArea self = (UITouchInArea)o;
        
        if (self == null)
        {
            LuaTypes argType = LuaDLL.lua_type(L, 1);
            
            if (argType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name OnTouchInArea");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index OnTouchInArea on a nil value");
            }
        }
        
        // Slot 3 holds the new value. Assignment replaces the whole TouchInAreaEvent rather than
        // adding to the existing one.
        self.OnTouchInArea = (UITouchInArea.TouchInAreaEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UITouchInArea.TouchInAreaEvent));
        return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestory(IntPtr L)
	{
		// Only the instance is expected, and the component's OnDestory runs whenever a script
		// calls it.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UITouchInArea obj = (UITouchInArea)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITouchInArea");
		obj.OnDestory();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerEnter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UITouchInArea obj = (UITouchInArea)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITouchInArea");
		// Slot 2 must hold a PointerEventData supplied by Lua. The handler then runs on the
		// script's call rather than only on EventSystem dispatch.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerEnter(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerExit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UITouchInArea obj = (UITouchInArea)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITouchInArea");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerExit(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UITouchInArea obj = (UITouchInArea)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITouchInArea");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerDown(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UITouchInArea obj = (UITouchInArea)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITouchInArea");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerUp(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Non-Unity values become null through the as cast, so two of them compare as equal.
		// Unity's == also counts a destroyed object as null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	/// <summary>
	/// This is returned by GetClassType as this wrapper's class type.
	/// </summary>
	static Type classType = typeof(UITouchInArea);
}
