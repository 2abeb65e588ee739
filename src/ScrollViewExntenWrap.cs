/*
 * Exposes the ScrollViewExnten component to Lua scripts through LuaInterface. Register builds one
 * table of callable methods and one of fields, each backed by a static callback in this class, and
 * passes both to LuaScriptMgr.RegisterLib. Every callback reads its arguments from the Lua stack,
 * forwards them to the component, pushes any result, and returns the number of values it pushed.
 * Field getters and setters share one pattern: slot 1 holds the target, and a null target becomes
 * a Lua error before any member is read or written. Lua cannot create instances, because "New"
 * only raises an error.
 */
using System;
using LuaInterface;
using UnityEngine;

public class ScrollViewExntenWrap
{
    /// <summary>
    /// Cached Type handed back to Lua by GetClassType.
    /// </summary>
    private static Type classType = typeof(ScrollViewExnten);

    public static void Register(IntPtr L)
    {
        // The strings are the names Lua scripts call, and each is paired with the static callback
        // that serves it. "__eq" is the Lua equality metamethod, so == between two of these
        // objects in Lua is routed to Lua_Eq.
        LuaMethod[] methods = new LuaMethod[]
        {
			new LuaMethod("InitTrans", InitTrans),
			new LuaMethod("InitCellCfg", InitCellCfg),
			new LuaMethod("ResizeContentRect", ResizeContentRect),
			new LuaMethod("Resize", Resize),
			new LuaMethod("InitContentAnchorAndPivot", InitContentAnchorAndPivot),
			new LuaMethod("MoveOffset", MoveOffset),
			new LuaMethod("CheckIdxIsValid", CheckIdxIsValid),
			new LuaMethod("GetIdxPos", GetIdxPos),
			new LuaMethod("MoveToIdx", MoveToIdx),
			new LuaMethod("CheckIsInCellList", CheckIsInCellList),
			new LuaMethod("AddCell", AddCell),
			new LuaMethod("RemoveCell", RemoveCell),
			new LuaMethod("New", _CreateScrollViewExnten),
			new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // A field with a null setter is read-only from Lua. ScrollRectTrans, ScrollRectCom,
        // ScrollSize, ContentRectTrans and CellNum are read-only. The other six fields also accept
        // assignment through their set_ callbacks.
        LuaField[] fields = new LuaField[]
        {
			new LuaField("ScrollTrans", get_ScrollTrans, set_ScrollTrans),
			new LuaField("ScrollRectTrans", get_ScrollRectTrans, null),
			new LuaField("ScrollRectCom", get_ScrollRectCom, null),
			new LuaField("ScrollSize", get_ScrollSize, null),
			new LuaField("ContentTrans", get_ContentTrans, set_ContentTrans),
			new LuaField("ContentRectTrans", get_ContentRectTrans, null),
			new LuaField("ContentSize", get_ContentSize, set_ContentSize),
			new LuaField("CellSize", get_CellSize, set_CellSize),
			new LuaField("CellSpace", get_CellSpace, set_CellSpace),
			new LuaField("CellNum", get_CellNum, null),
			new LuaField("IsHorizontal", get_IsHorizontal, set_IsHorizontal),
        };

        // Registers both tables under the global name ScrollViewExnten, with MonoBehaviour passed
        // as the base type.
        LuaScriptMgr.RegisterLib(L, "ScrollViewExnten", typeof(ScrollViewExnten), methods, fields, typeof(MonoBehaviour));
    }

    /// <summary>
    /// MonoPInvokeCallback marks each static callback as callable from native Lua code, which
    /// ahead-of-time compiled platforms need in order to marshal it as a native function pointer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateScrollViewExnten(IntPtr L)
    {
        // luaL_error raises a Lua error, so ScrollViewExnten.New in a script fails instead of
        // returning an instance.
        LuaDLL.luaL_error(L, "ScrollViewExnten class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes the cached Type as the single result.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ScrollTrans(IntPtr L)
    {
        // Slot 1 is the value being indexed. Casting null gives a null obj, which is then reported
        // as a Lua error.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ScrollViewExnten obj = (ScrollViewExnten)o;

        // A null obj means slot 1 is not a live component. A Lua table gets an unknown-member
        // message, and anything else, such as nil, gets a nil-index message.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name ScrollTrans");
            else
                LuaDLL.luaL_error(L, "attempt to index ScrollTrans on a nil value");
        }

        // Reached only with a non-null obj, because luaL_error raises a Lua error rather than
        // returning to this code.
        LuaScriptMgr.Push(L, obj.ScrollTrans);

        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ScrollRectTrans(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name ScrollRectTrans");
            else
                LuaDLL.luaL_error(L, "attempt to index ScrollRectTrans on a nil value");
        }

        // Read-only from Lua: no setter is registered for ScrollRectTrans.
        LuaScriptMgr.Push(L, obj.ScrollRectTrans);

        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ScrollRectCom(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name ScrollRectCom");
            else
                LuaDLL.luaL_error(L, "attempt to index ScrollRectCom on a nil value");
        }

        // Read-only like ScrollRectTrans, using the same null-target check as the other getters.
        LuaScriptMgr.Push(L, obj.ScrollRectCom);

        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ScrollSize(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name ScrollSize");
            else
                LuaDLL.luaL_error(L, "attempt to index ScrollSize on a nil value");
        }

        // ScrollSize has no setter in the field table, so Lua can read it but not assign it.
        LuaScriptMgr.Push(L, obj.ScrollSize);

        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ContentTrans(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name ContentTrans");
            else
                LuaDLL.luaL_error(L, "attempt to index ContentTrans on a nil value");
        }

        // ContentTrans is writable; set_ContentTrans is the matching setter.
        LuaScriptMgr.Push(L, obj.ContentTrans);

        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ContentRectTrans(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name ContentRectTrans");
            else
                LuaDLL.luaL_error(L, "attempt to index ContentRectTrans on a nil value");
        }

        // Read-only from Lua, unlike ContentTrans, which has a setter.
        LuaScriptMgr.Push(L, obj.ContentRectTrans);

        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ContentSize(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name ContentSize");
            else
                LuaDLL.luaL_error(L, "attempt to index ContentSize on a nil value");
        }

        // Readable here and writable through set_ContentSize, which reads a Vector2.
        LuaScriptMgr.Push(L, obj.ContentSize);

        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CellSize(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name CellSize");
            else
                LuaDLL.luaL_error(L, "attempt to index CellSize on a nil value");
        }

        // CellSize and CellSpace can also be set together through InitCellCfg.
        LuaScriptMgr.Push(L, obj.CellSize);

        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CellSpace(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name CellSpace");
            else
                LuaDLL.luaL_error(L, "attempt to index CellSpace on a nil value");
        }

        LuaScriptMgr.Push(L, obj.CellSpace);

        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CellNum(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name CellNum");
            else
                LuaDLL.luaL_error(L, "attempt to index CellNum on a nil value");
        }

        // CellNum is read-only from Lua; scripts can only observe it.
        LuaScriptMgr.Push(L, obj.CellNum);

        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_IsHorizontal(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name IsHorizontal");
            else
                LuaDLL.luaL_error(L, "attempt to index IsHorizontal on a nil value");
        }

        // Pushes the component's IsHorizontal value; set_IsHorizontal writes it from a Lua
        // boolean.
        LuaScriptMgr.Push(L, obj.IsHorizontal);

        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ScrollTrans(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);

        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name ScrollTrans");
            else
                LuaDLL.luaL_error(L, "attempt to index ScrollTrans on a nil value");
        }

        // The assigned value is read from slot 3, not slot 2. Slot 1 is the object and slot 2 is
        // left unread. The value must convert to a Transform.
        obj.ScrollTrans = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ContentTrans(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);

        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name ContentTrans");
            else
                LuaDLL.luaL_error(L, "attempt to index ContentTrans on a nil value");
        }

        // Same slot layout as set_ScrollTrans: the new Transform comes from slot 3.
        obj.ContentTrans = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ContentSize(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);

        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name ContentSize");
            else
                LuaDLL.luaL_error(L, "attempt to index ContentSize on a nil value");
        }

        // The new ContentSize is read from slot 3 as a Vector2.
        obj.ContentSize = LuaScriptMgr.GetVector2(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_CellSize(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);

        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name CellSize");
            else
                LuaDLL.luaL_error(L, "attempt to index CellSize on a nil value");
        }

        // Slot 3 is read as a Vector2 and assigned to CellSize.
        obj.CellSize = LuaScriptMgr.GetVector2(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_CellSpace(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);

        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name CellSpace");
            else
                LuaDLL.luaL_error(L, "attempt to index CellSpace on a nil value");
        }

        // Slot 3 is read as a Vector2 and assigned to CellSpace.
        obj.CellSpace = LuaScriptMgr.GetVector2(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_IsHorizontal(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);

        ScrollViewExnten obj = (ScrollViewExnten)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name IsHorizontal");
            else
                LuaDLL.luaL_error(L, "attempt to index IsHorizontal on a nil value");
        }

        // Slot 3 is read as a boolean and assigned to IsHorizontal.
        obj.IsHorizontal = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitTrans(IntPtr L)
    {
        // The count includes the component in slot 1, so a count of 3 means InitTrans takes two
        // Transforms, from slots 2 and 3.
        LuaScriptMgr.CheckArgsCount(L, 3);
        ScrollViewExnten obj = (ScrollViewExnten)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollViewExnten");
        Transform arg0 = (Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(Transform));
        Transform arg1 = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        // The arguments are passed in stack order: slot 2 first, then slot 3.
        obj.InitTrans(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitCellCfg(IntPtr L)
    {
        // Self plus two Vector2 values. Slot 2 becomes the first InitCellCfg argument and slot 3
        // the second.
        LuaScriptMgr.CheckArgsCount(L, 3);
        ScrollViewExnten obj = (ScrollViewExnten)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollViewExnten");
        Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
        Vector2 arg1 = LuaScriptMgr.GetVector2(L, 3);
        obj.InitCellCfg(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ResizeContentRect(IntPtr L)
    {
        // A count of 1 means the component is the only argument.
        LuaScriptMgr.CheckArgsCount(L, 1);
        ScrollViewExnten obj = (ScrollViewExnten)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollViewExnten");
        obj.ResizeContentRect();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Resize(IntPtr L)
    {
        // Self plus one Vector2 passed to Resize.
        LuaScriptMgr.CheckArgsCount(L, 2);
        ScrollViewExnten obj = (ScrollViewExnten)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollViewExnten");
        Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
        obj.Resize(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitContentAnchorAndPivot(IntPtr L)
    {
        // Takes no arguments beyond the component itself.
        LuaScriptMgr.CheckArgsCount(L, 1);
        ScrollViewExnten obj = (ScrollViewExnten)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollViewExnten");
        obj.InitContentAnchorAndPivot();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int MoveOffset(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ScrollViewExnten obj = (ScrollViewExnten)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollViewExnten");
        // The offset is read as a Vector2 from slot 2.
        Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
        obj.MoveOffset(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CheckIdxIsValid(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ScrollViewExnten obj = (ScrollViewExnten)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollViewExnten");
        // The Lua number is converted with an int cast, which truncates toward zero. For example,
        // 2.7 becomes index 2 and -1.5 becomes -1. Which index values are valid is decided by the
        // component, not here.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        bool o = obj.CheckIdxIsValid(arg0);
        // One boolean result is returned to Lua.
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetIdxPos(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ScrollViewExnten obj = (ScrollViewExnten)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollViewExnten");
        // Uses the same int conversion as CheckIdxIsValid. The Vector2 result is pushed as the
        // single return value.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        Vector2 o = obj.GetIdxPos(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int MoveToIdx(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ScrollViewExnten obj = (ScrollViewExnten)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollViewExnten");
        // A fractional index is truncated the same way before the move.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.MoveToIdx(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CheckIsInCellList(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ScrollViewExnten obj = (ScrollViewExnten)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollViewExnten");
        // The Transform in slot 2 is tested by the component, and the boolean answer is pushed
        // back as one result.
        Transform arg0 = (Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(Transform));
        bool o = obj.CheckIsInCellList(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddCell(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ScrollViewExnten obj = (ScrollViewExnten)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollViewExnten");
        // The Transform to add comes from slot 2.
        Transform arg0 = (Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(Transform));
        obj.AddCell(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RemoveCell(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ScrollViewExnten obj = (ScrollViewExnten)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollViewExnten");
        // The Transform to remove comes from slot 2, the same layout as AddCell.
        Transform arg0 = (Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(Transform));
        obj.RemoveCell(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The "as" conversion turns any value that is not a UnityEngine.Object into null, so two
        // such values compare equal and this returns true.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // UnityEngine.Object's overloaded == is used here. A destroyed component therefore
        // compares equal to null, and two references compare equal only when they refer to the
        // same object.
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
