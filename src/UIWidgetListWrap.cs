/*
 * Exposes two C# types to Lua scripts through LuaInterface: UIWidgetList, registered with
 * UnityEngine.MonoBehaviour as its base type, and UWACom, registered with object as its base type.
 * Each Register method builds a table of named C# callbacks and a table of field getter/setter
 * pairs, then passes both to LuaScriptMgr.RegisterLib under a global class name. Every callback
 * reads its arguments from the Lua stack of state L, calls the matching member, pushes any result,
 * and returns how many values it pushed. Register has to run on a Lua state before scripts there
 * can use these names.
 */
using System;
using LuaInterface;

public class UIWidgetListWrap
{
    /// <summary>
    /// Cached once per type and returned unchanged by GetClassType.
    /// </summary>
    private static Type classType = typeof(UIWidgetList);

    public static void Register(IntPtr L)
    {
        // Maps each Lua-visible name to a callback. "New" points to a callback that only raises an
        // error, and "__eq" is the Lua equality metamethod, so == between two wrapped instances
        // goes through Lua_Eq.
        LuaMethod[] functionsList = new LuaMethod[] 
        {                                
            new LuaMethod("IncreaseActiveItemNum", IncreaseActiveItemNum),
            new LuaMethod("DoIncreaseActiveItemNum", DoIncreaseActiveItemNum),
            new LuaMethod("DoDecreaseActiveItemNum", DoDecreaseActiveItemNum),
            new LuaMethod("GetActiveItemNum", GetActiveItemNum),
            new LuaMethod("GetActiveItemByIndex", GetActiveItemByIndex),
            new LuaMethod("SetActiveItemNum", SetActiveItemNum),
            new LuaMethod("SetActiveItemNumEx", SetActiveItemNumEx),
            new LuaMethod("DoSetActiveItemNum", DoSetActiveItemNum),
            new LuaMethod("Clear", Clear),
            new LuaMethod("New", _CreateUIWidgetList),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // Each entry pairs a getter with a setter. WidgeList is given a null setter, so Lua can
        // read it but has no setter registered for it.
        LuaField[] fields = new LuaField[] 
        {                
                new LuaField("_uiTemplate", get__uiTemplate, set__uiTemplate),
                new LuaField("_ifCacheItem", get__ifCacheItem, set__ifCacheItem),
                new LuaField("_activeItemNum", get__activeItemNum, set__activeItemNum),
                new LuaField("WidgeList", get_WidgeList, null),
                new LuaField("maxItemNum", get_maxItemNum, set_maxItemNum),
                new LuaField("coroutine", get_coroutine, set_coroutine),
        };

        // Passing MonoBehaviour as the base type lets lookups of names missing from these tables
        // fall back to the base type's registration.
        LuaScriptMgr.RegisterLib(L, "UIWidgetList", typeof(UIWidgetList), functionsList, fields, typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateUIWidgetList(IntPtr L)
    {
        // Raises a Lua error on every call, so a script cannot create a UIWidgetList through New.
        LuaDLL.luaL_error(L, "UIWidgetList class does not have a constructor function");
        return 0;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns one value, the Type cached in classType.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__uiTemplate(IntPtr L)
    {
        // For field access, slot 1 holds the indexed value. A null result after the cast means
        // slot 1 was a table without this member or nil, and the two messages below tell those
        // cases apart.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIWidgetList obj = (UIWidgetList)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            // The error is raised before obj is used, so the push below runs only for a resolved
            // instance.
            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name _uiTemplate");
            else
                LuaDLL.luaL_error(L, "attempt to index _uiTemplate on a nil value");
        }
        // Each getter pushes one value and returns 1; the other getters repeat this pattern with a
        // different field.
        LuaScriptMgr.Push(L, obj._uiTemplate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__ifCacheItem(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIWidgetList obj = (UIWidgetList)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name _ifCacheItem");
            else
                LuaDLL.luaL_error(L, "attempt to index _ifCacheItem on a nil value");
        }
        LuaScriptMgr.Push(L, obj._ifCacheItem);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__activeItemNum(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIWidgetList obj = (UIWidgetList)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name _activeItemNum");
            else
                LuaDLL.luaL_error(L, "attempt to index _activeItemNum on a nil value");
        }
        LuaScriptMgr.Push(L, obj._activeItemNum);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_WidgeList(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIWidgetList obj = (UIWidgetList)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name WidgeList");
            else
                LuaDLL.luaL_error(L, "attempt to index WidgeList on a nil value");
        }
        // Uses PushObject instead of Push because WidgeList is handed to Lua as a general object
        // reference.
        LuaScriptMgr.PushObject(L, obj.WidgeList);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_maxItemNum(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIWidgetList obj = (UIWidgetList)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name maxItemNum");
            else
                LuaDLL.luaL_error(L, "attempt to index maxItemNum on a nil value");
        }
        LuaScriptMgr.Push(L, obj.maxItemNum);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_coroutine(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIWidgetList obj = (UIWidgetList)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name coroutine");
            else
                LuaDLL.luaL_error(L, "attempt to index coroutine on a nil value");
        }
        LuaScriptMgr.Push(L, obj.coroutine);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__uiTemplate(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIWidgetList obj = (UIWidgetList)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name _uiTemplate");
            else
                LuaDLL.luaL_error(L, "attempt to index _uiTemplate on a nil value");
        }
        // Setters take the new value from slot 3, because Lua assignment passes (table, key,
        // value). Slot 2 is the field name and is not read.
        obj._uiTemplate = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__ifCacheItem(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIWidgetList obj = (UIWidgetList)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name _ifCacheItem");
            else
                LuaDLL.luaL_error(L, "attempt to index _ifCacheItem on a nil value");
        }
        // Converted through GetBoolean, so the stored value is a C# bool whatever Lua value was
        // assigned.
        obj._ifCacheItem = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__activeItemNum(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIWidgetList obj = (UIWidgetList)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name _activeItemNum");
            else
                LuaDLL.luaL_error(L, "attempt to index _activeItemNum on a nil value");
        }
        // Lua numbers are doubles, and the int cast truncates toward zero: assigning 2.9 stores 2,
        // and -1.5 stores -1.
        obj._activeItemNum = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_maxItemNum(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIWidgetList obj = (UIWidgetList)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name maxItemNum");
            else
                LuaDLL.luaL_error(L, "attempt to index maxItemNum on a nil value");
        }
        // Same truncation as _activeItemNum, so maxItemNum always holds a whole number.
        obj.maxItemNum = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_coroutine(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIWidgetList obj = (UIWidgetList)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name coroutine");
            else
                LuaDLL.luaL_error(L, "attempt to index coroutine on a nil value");
        }
        // Fetched through GetNetObject with IEnumerator as the expected type, since the field
        // holds a .NET enumerator and not a Unity object.
        obj.coroutine = (System.Collections.IEnumerator)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.IEnumerator));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IncreaseActiveItemNum(IntPtr L)
	{
		// Picks the overload from the stack size, which counts self. list:IncreaseActiveItemNum(f)
		// gives 2 and calls the one-argument overload; list:IncreaseActiveItemNum(f, x) gives 3
		// and also passes x. Any other count raises an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			// GetUnityObjectSelf checks slot 1 against the type name, so calling with a dot and no
			// self fails here rather than later.
			UIWidgetList obj = (UIWidgetList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetList");
			LuaFunction cb = LuaScriptMgr.GetLuaFunction(L, 2);
			obj.IncreaseActiveItemNum(cb);
			return 0;
		}
		else if (count == 3)
		{
			UIWidgetList obj = (UIWidgetList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetList");
			LuaFunction cb = LuaScriptMgr.GetLuaFunction(L, 2);
			// GetVarObject accepts any Lua value, so the extra argument is passed on untyped.
			object args = LuaScriptMgr.GetVarObject(L, 3);
			obj.IncreaseActiveItemNum(cb, args);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UIWidgetList.IncreaseActiveItemNum");
			return 0;
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DoIncreaseActiveItemNum(IntPtr L)
    {
        // Requires exactly one argument, the instance itself, so the method must be called with a
        // colon.
        LuaScriptMgr.CheckArgsCount(L, 1);
        UIWidgetList obj = (UIWidgetList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetList");
        // Hands back the Transform produced by the call, or whatever Push sends for a null result.
        UnityEngine.Transform o = obj.DoIncreaseActiveItemNum();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DoDecreaseActiveItemNum(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        UIWidgetList obj = (UIWidgetList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetList");
        obj.DoDecreaseActiveItemNum();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetActiveItemNum(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        UIWidgetList obj = (UIWidgetList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetList");
        // Returns the count through GetActiveItemNum rather than reading the _activeItemNum field
        // directly.
        int o = obj.GetActiveItemNum();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetActiveItemByIndex(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UIWidgetList obj = (UIWidgetList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetList");
        // The Lua index is truncated to int before lookup; an argument of 1.7 asks for index 1.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        UnityEngine.Transform o = obj.GetActiveItemByIndex(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetActiveItemNum(IntPtr L)
    {
        // Three overloads by stack size including self: 2 passes only the count, 3 adds a
        // callback, and 4 adds a callback plus an extra argument. list:SetActiveItemNum(5, f) has
        // a stack of 3, so it calls SetActiveItemNum(5, f).
        int count = LuaDLL.lua_gettop(L);

        if (count == 2)
        {
            UIWidgetList obj = (UIWidgetList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetList");
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            obj.SetActiveItemNum(arg0);
            return 0;
        }
        else if (count == 3)
        {
            UIWidgetList obj = (UIWidgetList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetList");
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            // GetLuaFunction reads slot 3 as a Lua function that the C# side can call later.
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
            obj.SetActiveItemNum(arg0, func);
            return 0;
        }
        else if (count == 4)
        {
            UIWidgetList obj = (UIWidgetList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetList");
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
            object argArg = LuaScriptMgr.GetVarObject(L, 4);
            obj.SetActiveItemNum(arg0, func, argArg);
            return 0;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: UIWidgetList.SetActiveItemNum");
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetActiveItemNumEx(IntPtr L)
    {
        // Dispatches exactly like SetActiveItemNum but to the SetActiveItemNumEx overloads. Only
        // 2, 3 or 4 stack values are accepted.
        int count = LuaDLL.lua_gettop(L);

        if (count == 2)
        {
            UIWidgetList obj = (UIWidgetList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetList");
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            obj.SetActiveItemNumEx(arg0);
            return 0;
        }
        else if (count == 3)
        {
            UIWidgetList obj = (UIWidgetList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetList");
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
            obj.SetActiveItemNumEx(arg0, func);
            return 0;
        }
        else if (count == 4)
        {
            UIWidgetList obj = (UIWidgetList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetList");
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
            object argArg = LuaScriptMgr.GetVarObject(L, 4);
            obj.SetActiveItemNumEx(arg0, func, argArg);
            return 0;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: UIWidgetList.SetActiveItemNumEx");
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DoSetActiveItemNum(IntPtr L)
    {
        // Takes exactly self plus a count and has no callback overloads, unlike SetActiveItemNum.
        LuaScriptMgr.CheckArgsCount(L, 2);
        UIWidgetList obj = (UIWidgetList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetList");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.DoSetActiveItemNum(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Clear(IntPtr L)
    {
        // Takes only self; nothing is returned to Lua.
        LuaScriptMgr.CheckArgsCount(L, 1);
        UIWidgetList obj = (UIWidgetList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetList");
        obj.Clear();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as cast turns any value that is not a UnityEngine.Object into null, so two such
        // values compare equal here. UnityEngine.Object's overloaded == is used, which also counts
        // a destroyed object as equal to null.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}

/// <summary>
/// Wraps UWACom for Lua with two static calls, PushSample and PopSample, plus a constructor and
/// GetClassType. No fields are exposed.
/// </summary>
public class UWAComWrap
{
	private static Type classType = typeof(UWACom);

	public static void Register(IntPtr L)
	{
		LuaMethod[] functionsList = new LuaMethod[] 
		{                                
			new LuaMethod("PushSample", PushSample),
			new LuaMethod("PopSample", PopSample),
			new LuaMethod("New", _CreateUWACom),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Left empty because UWACom exposes no fields to Lua.
		LuaField[] fields = new LuaField[] 
		{                
		};

		LuaScriptMgr.RegisterLib(L, "UWACom", typeof(UWACom), functionsList, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUWACom(IntPtr L)
	{
		// The constructor accepts only an empty argument list: UWACom.New() works, while
		// UWACom.New(1) raises an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			UWACom obj = new UWACom();
			// The new instance is pushed as an object reference, and the callback returns 1 for
			// that single value.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UWACom.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PushSample(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// PushSample is static, so the string comes from slot 1. Calling it with a colon on an
		// instance adds self and makes the count 2, which CheckArgsCount rejects.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UWACom.PushSample(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PopSample(IntPtr L)
	{
		// Requires an empty argument list and calls the static PopSample; nothing is returned to
		// Lua.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UWACom.PopSample();
		return 0;
	}
}
