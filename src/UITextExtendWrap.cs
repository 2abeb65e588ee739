/*
 * Exposes the UITextExtend component to Lua. Register builds a table of method callbacks and a
 * table of field getter/setter pairs, then hands both to LuaScriptMgr.RegisterLib under the name
 * UITextExtend, with UnityEngine.UI.Text as the base type. Each callback reads its arguments from
 * the Lua stack, with the target instance in slot 1. It then calls or touches the matching member,
 * pushes any result and returns how many values it pushed. The instance getters and setters share
 * one null check that turns a missing instance into a Lua error, while the static
 * s_faceStringBuilder accessors skip it. Construction from Lua is refused, so instances have to
 * come from the Unity side.
 */
using System;
using UnityEngine;
using LuaInterface;

public class UITextExtendWrap
{
	public static void Register(IntPtr L)
	{
		// Names on the left are what Lua scripts call. New and __eq map to the refusal and
		// equality callbacks further down rather than to UITextExtend members.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetVerticesDirty", SetVerticesDirty),
			new LuaMethod("OnPointerClick", OnPointerClick),
			new LuaMethod("OnPointerDown", OnPointerDown),
			new LuaMethod("OnPointerUp", OnPointerUp),
			new LuaMethod("OnDefaultHrefClick", OnDefaultHrefClick),
			new LuaMethod("New", _CreateUITextExtend),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		// preferredWidth and preferredHeight pass null as their setter, so they are read-only from
		// Lua; the other four can be both read and assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("_underlineOffset", get__underlineOffset, set__underlineOffset),
			new LuaField("s_faceStringBuilder", get_s_faceStringBuilder, set_s_faceStringBuilder),
			new LuaField("text", get_text, set_text),
			new LuaField("preferredWidth", get_preferredWidth, null),
			new LuaField("preferredHeight", get_preferredHeight, null),
			new LuaField("onHrefClick", get_onHrefClick, set_onHrefClick),
		};
		
		LuaScriptMgr.RegisterLib(L, "UITextExtend", typeof(UITextExtend), regs, fields, typeof(UnityEngine.UI.Text));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUITextExtend(IntPtr L)
	{
		// Lua's luaL_error raises an error instead of returning normally, so calling
		// UITextExtend.New from Lua always fails. The return value only fits the callback
		// signature.
		LuaDLL.luaL_error(L, "UITextExtend class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// classType is the static field at the end of the class, so this pushes
		// typeof(UITextExtend) and returns 1 for one result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__underlineOffset(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        // Slot 1 holds the object being indexed. If it does not map to a UITextExtend, self is
        // null and the branch below picks the error text.
        UITextExtend self = (UITextExtend)o;
        
        if (self == null)
        {
            LuaTypes argType = LuaDLL.lua_type(L, 1);
            
            // A plain Lua table in slot 1 means the name was looked up on something that is not a
            // wrapped instance, so the message reports an unknown member. Any other type, such as
            // nil, gets the nil-index message instead.
            if (argType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name _underlineOffset");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index _underlineOffset on a nil value");
            }
        }
        
        LuaScriptMgr.Push(L, self._underlineOffset);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_faceStringBuilder(IntPtr L)
	{
        // This is a static field, so no instance in slot 1 is read or checked. PushObject is used
        // for this reference type, unlike the Push used for numbers and strings.
        LuaScriptMgr.PushObject(L, UITextExtend.s_faceStringBuilder);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_text(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UITextExtend self = (UITextExtend)o;
        
        if (self == null)
        {
            LuaTypes argType = LuaDLL.lua_type(L, 1);
            
            if (argType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name text");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index text on a nil value");
            }
        }
        
        LuaScriptMgr.Push(L, self.text);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preferredWidth(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UITextExtend self = (UITextExtend)o;
        
        if (self == null)
        {
            LuaTypes argType = LuaDLL.lua_type(L, 1);
            
            if (argType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name preferredWidth");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index preferredWidth on a nil value");
            }
        }
        
        // This is a layout value computed by the component. Register gives it no setter.
        LuaScriptMgr.Push(L, self.preferredWidth);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preferredHeight(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UITextExtend self = (UITextExtend)o;
        
        if (self == null)
        {
            LuaTypes argType = LuaDLL.lua_type(L, 1);
            
            if (argType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name preferredHeight");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index preferredHeight on a nil value");
            }
        }
        
        LuaScriptMgr.Push(L, self.preferredHeight);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onHrefClick(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UITextExtend self = (UITextExtend)o;
        
        if (self == null)
        {
            LuaTypes argType = LuaDLL.lua_type(L, 1);
            
            if (argType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onHrefClick");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onHrefClick on a nil value");
            }
        }
        
        // PushObject hands Lua the component's current HrefClickEvent, one value.
        LuaScriptMgr.PushObject(L, self.onHrefClick);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__underlineOffset(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UITextExtend self = (UITextExtend)o;
        
        if (self == null)
        {
            LuaTypes argType = LuaDLL.lua_type(L, 1);
            
            if (argType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name _underlineOffset");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index _underlineOffset on a nil value");
            }
        }
        
        // In setters the new value sits in slot 3, after the object in slot 1. GetNumber yields a
        // number that is narrowed to float for the field.
        self._underlineOffset = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_faceStringBuilder(IntPtr L)
	{
        // Because the field is static, this replaces the StringBuilder shared by every
        // UITextExtend instance. The value comes from slot 3 with StringBuilder as the expected
        // type.
        UITextExtend.s_faceStringBuilder = (System.Text.StringBuilder)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Text.StringBuilder));
        return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_text(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UITextExtend self = (UITextExtend)o;
        
        if (self == null)
        {
            LuaTypes argType = LuaDLL.lua_type(L, 1);
            
            if (argType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name text");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index text on a nil value");
            }
        }
        
        // The assignment goes through the same text property that get_text reads, so the new
        // string is what the component renders.
        self.text = LuaScriptMgr.GetString(L, 3);
        return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onHrefClick(IntPtr L)
	{
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UITextExtend self = (UITextExtend)o;
        
        if (self == null)
        {
            LuaTypes argType = LuaDLL.lua_type(L, 1);
            
            if (argType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onHrefClick");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onHrefClick on a nil value");
            }
        }
        
        // Assignment swaps in a whole HrefClickEvent object rather than adding a listener to the
        // current one.
        self.onHrefClick = (UITextExtend.HrefClickEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UITextExtend.HrefClickEvent));
        return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVerticesDirty(IntPtr L)
	{
		// Only the instance is expected. The call goes through the Graphic base type, which marks
		// the mesh for rebuild on the next canvas update.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UITextExtend obj = (UITextExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITextExtend");
		((UnityEngine.UI.Graphic)obj).SetVerticesDirty();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UITextExtend obj = (UITextExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITextExtend");
		// Slot 2 must hold a PointerEventData passed from Lua. This lets a script drive the
		// component's click handler directly, not only when the EventSystem dispatches.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerClick(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UITextExtend obj = (UITextExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITextExtend");
		// This uses the same argument layout as OnPointerClick: the instance in slot 1 and the
		// event data in slot 2.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerDown(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UITextExtend obj = (UITextExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITextExtend");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerUp(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDefaultHrefClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UITextExtend obj = (UITextExtend)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITextExtend");
		// GetLuaString reads the href string from slot 2 and passes it to the component's default
		// href handler.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnDefaultHrefClick(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for anything that is not a UnityEngine.Object, so two such
		// values compare as equal. Unity's overloaded == also treats a destroyed object as equal
		// to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	/// <summary>
	/// This is set once when the class initializes, and GetClassType returns it.
	/// </summary>
	static Type classType = typeof(UITextExtend);
}
