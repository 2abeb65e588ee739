/// <summary>
/// Exposes the UIClickCom component to Lua scripts through LuaScriptMgr. Register records a table
/// of named methods and a table of fields under the Lua name "UIClickCom", with each field bound to
/// a getter and setter pair. Every callback receives the raw Lua state, reads its arguments by
/// stack position and returns how many values it pushed back. Accessors find the component at stack
/// slot 1, and setters take the new value from slot 3; if there is no component, a Lua error is
/// raised whose wording depends on whether slot 1 holds a table. Creation through New is refused,
/// so instances have to reach Lua already made.
/// </summary>
public class UIClickComWrap
{
	/// <summary>
	/// GetClassType pushes this cached Type, so repeated calls hand Lua the same Type instance.
	/// </summary>
	private static System.Type classType = typeof(UIClickCom);

	public static void Register(System.IntPtr L)
	{
		// Each array's size must equal the number of entries filled below. The string is the key
		// Lua code uses, and "__eq" is the metamethod Lua consults when two of these userdata are
		// compared with ==.
		LuaMethod[] methods = new LuaMethod[4];
		methods[0] = new LuaMethod("OnPointerClick", OnPointerClick);
		methods[1] = new LuaMethod("New", _CreateUIClickCom);
		methods[2] = new LuaMethod("GetClassType", GetClassType);
		methods[3] = new LuaMethod("__eq", Lua_Eq);
		// Each entry pairs a getter with a setter, so all eight members can be both read and
		// written from Lua.
		LuaField[] fields = new LuaField[8];
		fields[0] = new LuaField("clickID", get_clickID, set_clickID);
		fields[1] = new LuaField("_startCallBackFuncStr", get__startCallBackFuncStr, set__startCallBackFuncStr);
		fields[2] = new LuaField("_onClickFuncStr", get__onClickFuncStr, set__onClickFuncStr);
		fields[3] = new LuaField("_onVisibleChangeFuncStr", get__onVisibleChangeFuncStr, set__onVisibleChangeFuncStr);
		fields[4] = new LuaField("_onDestroyFuncStr", get__onDestroyFuncStr, set__onDestroyFuncStr);
		fields[5] = new LuaField("Param", get_Param, set_Param);
		fields[6] = new LuaField("onStartCallBack", get_onStartCallBack, set_onStartCallBack);
		fields[7] = new LuaField("onClickCallBack", get_onClickCallBack, set_onClickCallBack);
		// UIBehaviour is passed as the base type of the registered library. Both arrays are handed
		// over here, so every slot must be filled before this call.
		LuaScriptMgr.RegisterLib(L, "UIClickCom", typeof(UIClickCom), methods, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUIClickCom(System.IntPtr L)
	{
		// Because "New" is mapped to this function, a Lua call to UIClickCom.New raises a Lua
		// error instead of building a component.
		LuaInterface.LuaDLL.luaL_error(L, "UIClickCom class does not have a constructor function");
		// No result is pushed.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// One value is pushed, which matches the return of 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_clickID(System.IntPtr L)
	{
		// Slot 1 is the object being indexed; a null result means there is no component behind it.
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		// If slot 1 holds a non-null object of another type, this cast throws InvalidCastException
		// before the checks below run.
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			// A table in slot 1 means the member was looked up on a table rather than on a
			// component instance, so the message reports an unknown member. Any other value is
			// reported as indexing nil.
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name clickID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index clickID on a nil value");
			}
		}
		// One value is pushed, hence the return of 1. The getters below repeat this null check and
		// push a single value.
		LuaScriptMgr.Push(L, component.clickID);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__startCallBackFuncStr(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _startCallBackFuncStr");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _startCallBackFuncStr on a nil value");
			}
		}
		LuaScriptMgr.Push(L, component._startCallBackFuncStr);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__onClickFuncStr(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _onClickFuncStr");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _onClickFuncStr on a nil value");
			}
		}
		LuaScriptMgr.Push(L, component._onClickFuncStr);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__onVisibleChangeFuncStr(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _onVisibleChangeFuncStr");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _onVisibleChangeFuncStr on a nil value");
			}
		}
		LuaScriptMgr.Push(L, component._onVisibleChangeFuncStr);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__onDestroyFuncStr(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _onDestroyFuncStr");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _onDestroyFuncStr on a nil value");
			}
		}
		LuaScriptMgr.Push(L, component._onDestroyFuncStr);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Param(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Param");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Param on a nil value");
			}
		}
		// Param uses PushVarObject, the general object path, where the other getters use typed
		// Push overloads.
		LuaScriptMgr.PushVarObject(L, component.Param);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onStartCallBack(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name onStartCallBack");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index onStartCallBack on a nil value");
			}
		}
		// This returns whatever the component currently holds, which set_onStartCallBack fills
		// from GetLuaFunction.
		LuaScriptMgr.Push(L, component.onStartCallBack);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onClickCallBack(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name onClickCallBack");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index onClickCallBack on a nil value");
			}
		}
		LuaScriptMgr.Push(L, component.onClickCallBack);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_clickID(System.IntPtr L)
	{
		// Setters use the same component lookup; the new value is read from slot 3, and slot 2 is
		// never read.
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name clickID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index clickID on a nil value");
			}
		}
		// The Lua number arrives as a double, and the cast truncates toward zero, so 3.9 stores 3
		// and -2.7 stores -2. In unchecked code, values beyond the int range give an unspecified
		// result. Setters push nothing and return 0.
		component.clickID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__startCallBackFuncStr(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _startCallBackFuncStr");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _startCallBackFuncStr on a nil value");
			}
		}
		// The string in slot 3 replaces the previous value outright; nothing here checks what the
		// string contains.
		component._startCallBackFuncStr = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__onClickFuncStr(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _onClickFuncStr");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _onClickFuncStr on a nil value");
			}
		}
		component._onClickFuncStr = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__onVisibleChangeFuncStr(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _onVisibleChangeFuncStr");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _onVisibleChangeFuncStr on a nil value");
			}
		}
		component._onVisibleChangeFuncStr = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__onDestroyFuncStr(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _onDestroyFuncStr");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _onDestroyFuncStr on a nil value");
			}
		}
		component._onDestroyFuncStr = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Param(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Param");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Param on a nil value");
			}
		}
		// GetVarObject reads slot 3 as a general object, the counterpart of PushVarObject in
		// get_Param.
		component.Param = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onStartCallBack(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name onStartCallBack");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index onStartCallBack on a nil value");
			}
		}
		// GetLuaFunction reads slot 3 as a Lua function and overwrites any callback stored before.
		component.onStartCallBack = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onClickCallBack(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		UIClickCom component = (UIClickCom)target;
		if (component == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name onClickCallBack");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index onClickCallBack on a nil value");
			}
		}
		// Same as set_onStartCallBack, but the value is stored in the click callback member.
		component.onClickCallBack = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnPointerClick(System.IntPtr L)
	{
		// Exactly two arguments are required: the component and the event data. A Lua call written
		// with a colon supplies the component as the first argument.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetUnityObjectSelf takes the component from slot 1 and is also passed the name
		// "UIClickCom".
		UIClickCom component = (UIClickCom)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIClickCom");
		// GetNetObject is asked for a PointerEventData, so slot 2 must hold an event object of
		// that type.
		UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		// The click is forwarded straight to the component, so Lua can trigger its click handling
		// with an event it supplies. Nothing is returned to Lua.
		component.OnPointerClick(eventData);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null.
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == is used here, so a destroyed component compares equal to null. Two
		// values that are not Unity objects both became null above, so they compare equal too.
		bool isEqual = left == right;
		// The comparison result is pushed as one boolean.
		LuaScriptMgr.Push(L, isEqual);
		return 1;
	}
}
