/// <summary>
/// Exposes the UICardList component to Lua. Register builds a table of method callbacks and a table
/// of field getter/setter pairs, then hands both to LuaScriptMgr.RegisterLib under the Lua name
/// UICardList. Every callback follows the same stack protocol: it reads the component from Lua slot
/// 1, converts later slots to C# values, calls the matching UICardList member, pushes any result,
/// and returns how many values it pushed. Field accessors raise a Lua error when slot 1 holds no
/// live component, while method wrappers first check the exact argument count. Besides the cached
/// classType the wrapper keeps no state, so all card-list state lives on the UICardList instance.
/// </summary>
public class UICardListWrap
{
    /// <summary>
    /// The body is empty. Every callback below is static and takes the Lua state as its only
    /// argument, so none of them uses an instance of this wrapper.
    /// </summary>
    public UICardListWrap()
    {
    }
    /// <summary>
    /// Must run with a Lua state before scripts can reach UICardList members through these
    /// callbacks. It builds the method and field tables and registers both in a single call.
    /// </summary>
    public static void Register(System.IntPtr L)
    {
        // Each entry pairs the name Lua scripts call with its static callback. New maps to a
        // function that only raises an error, and __eq routes Lua equality through the Unity-aware
        // comparison in Lua_Eq.
        LuaMethod[] regs = new LuaMethod[] {
                new LuaMethod("SetPosStep", SetPosStep), 
                new LuaMethod("Init", Init), 
                new LuaMethod("OnDrag", OnDrag), 
                new LuaMethod("OnEndDrag", OnEndDrag), 
                new LuaMethod("EndMoveTo", EndMoveTo), 
                new LuaMethod("MoveLeft", MoveLeft), 
                new LuaMethod("OnCurIdxChange", OnCurIdxChange), 
                new LuaMethod("MoveRight", MoveRight), 
                new LuaMethod("GetScale", GetScale), 
                new LuaMethod("GetDeltaXByIdx", GetDeltaXByIdx), 
                new LuaMethod("SetNowDeltaXByIdx", SetNowDeltaXByIdx), 
                new LuaMethod("SetCurIdxByDeltaX", SetCurIdxByDeltaX), 
                new LuaMethod("GetPositionX", GetPositionX), 
                new LuaMethod("GetSiblingIndex", GetSiblingIndex), 
                new LuaMethod("UpdateList", UpdateList), 
                new LuaMethod("SetCurIdx", SetCurIdx), 
                new LuaMethod("MoveToIdx", MoveToIdx), 
                new LuaMethod("MoveToDeltaX", MoveToDeltaX), 
                new LuaMethod("New", _CreateUICardList), 
                new LuaMethod("GetClassType", GetClassType), 
                new LuaMethod("__eq", Lua_Eq)
            };
        // Each field here has both a getter and a setter, so all eight listed members are readable
        // and writable from Lua.
        LuaField[] fields = new LuaField[] {
                new LuaField("_uiWidgeList", get__uiWidgeList, set__uiWidgeList), 
                new LuaField("_scaleFactor", get__scaleFactor, set__scaleFactor), 
                new LuaField("_normalScale", get__normalScale, set__normalScale), 
                new LuaField("_moveSpeed", get__moveSpeed, set__moveSpeed), 
                new LuaField("_posStep", get__posStep, set__posStep), 
                new LuaField("_posStart", get__posStart, set__posStart), 
                new LuaField("_centerPos", get__centerPos, set__centerPos), 
                new LuaField("_maxDisplayNum", get__maxDisplayNum, set__maxDisplayNum)
            };
        // UnityEngine.MonoBehaviour is passed as the base type of the registered class, alongside
        // the UICardList type itself.
        LuaScriptMgr.RegisterLib(L, "UICardList", typeof(UICardList), regs, fields, typeof(UnityEngine.MonoBehaviour));
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateUICardList(System.IntPtr L)
    {
        // The error is raised unconditionally, so Lua cannot construct a UICardList and scripts
        // must obtain an existing component. In the Lua C API, luaL_error does not return, so the
        // return below is not reached when the error propagates.
        LuaInterface.LuaDLL.luaL_error(L, "UICardList class does not have a constructor function");
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetClassType(System.IntPtr L)
    {
        // Pushes the cached Type object from classType as the single result.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get__uiWidgeList(System.IntPtr L)
    {
        // Slot 1 is the object being indexed. A null value passes the cast without error and is
        // caught by the check that follows.
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        // Unity's overloaded equality makes a destroyed component compare equal to null. Both a
        // nil receiver and a destroyed one therefore take this branch.
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            // A Lua table in slot 1 means the script indexed a plain table with this name, so the
            // message reports an unknown member rather than a nil index.
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _uiWidgeList");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _uiWidgeList on a nil value");
            }
        }
        // The component's current list reference is pushed, and the function returns 1, the count
        // of results Lua receives.
        LuaScriptMgr.Push(L, self._uiWidgeList);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get__scaleFactor(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _scaleFactor");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _scaleFactor on a nil value");
            }
        }
        // The float field reaches Lua as a number. Every getter below repeats the same null check
        // with its own member name in the messages.
        LuaScriptMgr.Push(L, self._scaleFactor);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get__normalScale(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _normalScale");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _normalScale on a nil value");
            }
        }
        LuaScriptMgr.Push(L, self._normalScale);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get__moveSpeed(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _moveSpeed");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _moveSpeed on a nil value");
            }
        }
        // Reads the field at the moment of the call, so a later change on the component is not
        // reflected in a value Lua already holds.
        LuaScriptMgr.Push(L, self._moveSpeed);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get__posStep(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _posStep");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _posStep on a nil value");
            }
        }
        // _posStep is a Vector2 and is pushed as a whole. Setting its components on the Lua copy
        // does not change the field; assign through the setter instead.
        LuaScriptMgr.Push(L, self._posStep);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get__posStart(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _posStart");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _posStart on a nil value");
            }
        }
        LuaScriptMgr.Push(L, self._posStart);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get__centerPos(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _centerPos");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _centerPos on a nil value");
            }
        }
        LuaScriptMgr.Push(L, self._centerPos);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get__maxDisplayNum(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _maxDisplayNum");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _maxDisplayNum on a nil value");
            }
        }
        // The int field is pushed as a Lua number.
        LuaScriptMgr.Push(L, self._maxDisplayNum);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set__uiWidgeList(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        // Setters use the same receiver check as the getters, so assigning to a field of a
        // destroyed component raises the nil-index message.
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _uiWidgeList");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _uiWidgeList on a nil value");
            }
        }
        // Slot 3 holds the assigned value, and slot 2 is not read. The value is fetched through
        // GetUnityObject with the UIWidgetList type before the cast.
        self._uiWidgeList = (UIWidgetList)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIWidgetList));
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set__scaleFactor(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _scaleFactor");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _scaleFactor on a nil value");
            }
        }
        // The Lua number arrives as a double and is narrowed to float. For example, 0.1 stored and
        // read back is no longer the exact double 0.1.
        self._scaleFactor = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set__normalScale(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _normalScale");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _normalScale on a nil value");
            }
        }
        // Same float narrowing as _scaleFactor.
        self._normalScale = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set__moveSpeed(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _moveSpeed");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _moveSpeed on a nil value");
            }
        }
        // Stored as given; the setter does not check the sign or the range.
        self._moveSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set__posStep(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _posStep");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _posStep on a nil value");
            }
        }
        // The whole Vector2 is replaced from slot 3, not one component.
        self._posStep = LuaScriptMgr.GetVector2(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set__posStart(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _posStart");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _posStart on a nil value");
            }
        }
        // Replaces _posStart as a whole Vector2 read from slot 3.
        self._posStart = LuaScriptMgr.GetVector2(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set__centerPos(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _centerPos");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _centerPos on a nil value");
            }
        }
        // Replaces _centerPos as a whole Vector2 read from slot 3.
        self._centerPos = LuaScriptMgr.GetVector2(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set__maxDisplayNum(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UICardList self = (UICardList)obj;
        if (self == (UnityEngine.Object)null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _maxDisplayNum");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _maxDisplayNum on a nil value");
            }
        }
        // The cast truncates toward zero, so assigning 4.9 stores 4 and assigning -0.5 stores 0.
        self._maxDisplayNum = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int SetPosStep(System.IntPtr L)
    {
        // The count includes self. card:SetPosStep(10) in Lua passes the component and 10, exactly
        // 2, while a missing or extra argument fails this check before anything is read.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // GetUnityObjectSelf fetches the receiver from slot 1, and the string names the type
        // expected there.
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        // Unlike the _posStep field, which is a Vector2, this call takes a single number narrowed
        // to float.
        float v = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.SetPosStep(v);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Init(System.IntPtr L)
    {
        // Three slots are required: the receiver, the widget list and the callback function, in
        // that order.
        LuaScriptMgr.CheckArgsCount(L, 3);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        UIWidgetList argUiWidge = (UIWidgetList)LuaScriptMgr.GetUnityObject(L, 2, typeof(UIWidgetList));
        // The Lua function from slot 3 is handed to Init with the widget list, as one call.
        LuaInterface.LuaFunction onCurIndxChange = LuaScriptMgr.GetLuaFunction(L, 3);
        obj.Init(argUiWidge, onCurIndxChange);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnDrag(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        // PointerEventData is a plain .NET object, not a UnityEngine.Object, so it is fetched with
        // GetNetObject rather than GetUnityObject.
        UnityEngine.EventSystems.PointerEventData arg = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
        obj.OnDrag(arg);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnEndDrag(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        // Fetched the same way as in OnDrag, with the same two-argument count.
        UnityEngine.EventSystems.PointerEventData arg = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
        obj.OnEndDrag(arg);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int EndMoveTo(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        float endDelayTime = (float)LuaScriptMgr.GetNumber(L, 2);
        // Only the returned IEnumerator is pushed back to Lua. This wrapper does not run or
        // schedule it, so the caller decides whether to start it.
        System.Collections.IEnumerator o = obj.EndMoveTo(endDelayTime);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int MoveLeft(System.IntPtr L)
    {
        // Only the receiver is expected, so card:MoveLeft() with no extra arguments is the sole
        // accepted form.
        LuaScriptMgr.CheckArgsCount(L, 1);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        obj.MoveLeft();
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnCurIdxChange(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        // Truncated to int, so a Lua value of 3.8 reaches OnCurIdxChange as 3.
        int newIdx = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.OnCurIdxChange(newIdx);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int MoveRight(System.IntPtr L)
    {
        // Takes only the receiver, just like MoveLeft.
        LuaScriptMgr.CheckArgsCount(L, 1);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        obj.MoveRight();
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetScale(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        // The index is truncated to int before the lookup, and the float result is pushed as one
        // Lua number.
        int idx = (int)LuaScriptMgr.GetNumber(L, 2);
        float o = obj.GetScale(idx);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetDeltaXByIdx(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        // Same truncation as GetScale; the float result is returned to Lua.
        int idx = (int)LuaScriptMgr.GetNumber(L, 2);
        float o = obj.GetDeltaXByIdx(idx);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int SetNowDeltaXByIdx(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        // The index is truncated to int and nothing is pushed back, so Lua receives no result.
        int idx = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.SetNowDeltaXByIdx(idx);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int SetCurIdxByDeltaX(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        // The delta stays a float, so fractional offsets reach SetCurIdxByDeltaX unchanged.
        float deltaX = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.SetCurIdxByDeltaX(deltaX);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetPositionX(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        // The index is truncated to int, and the resulting float position is pushed as one value.
        int idx = (int)LuaScriptMgr.GetNumber(L, 2);
        float o = obj.GetPositionX(idx);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetSiblingIndex(System.IntPtr L)
    {
        // Three slots are required: the receiver, an index and a maximum index.
        LuaScriptMgr.CheckArgsCount(L, 3);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        int idx = (int)LuaScriptMgr.GetNumber(L, 2);
        int maxIdx = (int)LuaScriptMgr.GetNumber(L, 3);
        // Both indices are truncated to int before the call, and the int result is pushed back as
        // one number.
        int o = obj.GetSiblingIndex(idx, maxIdx);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int UpdateList(System.IntPtr L)
    {
        // Only the receiver is passed; no list data crosses from Lua in this call.
        LuaScriptMgr.CheckArgsCount(L, 1);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        obj.UpdateList();
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int SetCurIdx(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        // Unlike MoveToIdx and the other index-taking wrappers, the index here stays a float, so
        // 2.5 reaches SetCurIdx unchanged.
        float newIdx = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.SetCurIdx(newIdx);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int MoveToIdx(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        // Truncated to int, so 2.5 becomes 2. SetCurIdx and MoveToDeltaX take float arguments
        // instead.
        int idx = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.MoveToIdx(idx);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int MoveToDeltaX(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UICardList obj = (UICardList)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICardList");
        // The delta is read as a float, and nothing is returned to Lua.
        float deltaX = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.MoveToDeltaX(deltaX);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Lua_Eq(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as-cast yields null for any value that is not a UnityEngine.Object, including nil.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Unity's == treats a destroyed object as null, so a destroyed component equals nil and
        // two different destroyed components equal each other. Two non-Unity values both become
        // null and also compare equal.
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
    /// <summary>
    /// Set once when the type is initialized and returned by GetClassType.
    /// </summary>
    static System.Type classType = typeof(UICardList);
}
