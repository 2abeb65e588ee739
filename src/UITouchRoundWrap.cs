/*
 * Exposes the UITouchRound component to Lua scripts through the LuaInterface binding layer.
 * Register takes a Lua state and hands RegisterLib two tables: one of method callbacks and one of
 * getter and setter pairs, with MonoBehaviour given as the base type. Each callback reads the
 * receiver from stack slot 1 and any arguments from later slots, then forwards the call or field
 * access to that component instance. Each callback returns the number of values it pushed back
 * onto the Lua stack. Apart from the cached Type, the class keeps no state, so each call works
 * only on the object Lua passes in.
 */
using System;
using LuaInterface;

public class UITouchRoundWrap
{
	/// <summary>
	/// Cached once and handed back unchanged by GetClassType.
	/// </summary>
	private static Type classType = typeof(UITouchRound);

	public static void Register(IntPtr L)
	{
		// The strings are the names Lua code uses; registering "__eq" beside the ordinary methods
		// sends Lua's == on two UITouchRound values to Lua_Eq.
		LuaMethod[] array = new LuaMethod[8];
		array[0] = new LuaMethod("SetOnClickCallBack", SetOnClickCallBack);
		array[1] = new LuaMethod("OnPointerDown", OnPointerDown);
		array[2] = new LuaMethod("OnPointerUp", OnPointerUp);
		array[3] = new LuaMethod("OnPointerClick", OnPointerClick);
		array[4] = new LuaMethod("OnDrag", OnDrag);
		array[5] = new LuaMethod("New", _CreateUITouchRound);
		array[6] = new LuaMethod("GetClassType", GetClassType);
		array[7] = new LuaMethod("__eq", Lua_Eq);
		// Each LuaField pairs a getter with a setter for one member; both find the receiver in
		// slot 1, and the setter also takes the new value from slot 3.
		LuaField[] fields = new LuaField[5]
		{
			new LuaField("Interactable", get_Interactable, set_Interactable),
			new LuaField("Sensitivity", get_Sensitivity, set_Sensitivity),
			new LuaField("roundTrans", get_roundTrans, set_roundTrans),
			new LuaField("bAutoRounding", get_bAutoRounding, set_bAutoRounding),
			new LuaField("AngularSpeed", get_AngularSpeed, set_AngularSpeed)
		};
		LuaScriptMgr.RegisterLib(L, "UITouchRound", typeof(UITouchRound), array, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUITouchRound(IntPtr L)
	{
		// Lua gets an error instead of an instance, so a UITouchRound can only reach Lua after it
		// has been created on the C# side.
		LuaDLL.luaL_error(L, "UITouchRound class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Returns 1 because exactly one value, the Type, was pushed; every callback here returns
		// the count of results it left on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Interactable(IntPtr L)
	{
		// The direct cast throws for an object of some other type, while a missing object gives
		// null and takes the branch below.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UITouchRound uITouchRound = (UITouchRound)luaObject;
		if (uITouchRound == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			// A table receiver means the lookup reached a Lua table with no such member, so the
			// message reports an unknown name; any other receiver, such as nil, is reported as
			// indexing a nil value.
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Interactable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Interactable on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uITouchRound.Interactable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Sensitivity(IntPtr L)
	{
		// Same receiver check and error choice as get_Interactable.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UITouchRound uITouchRound = (UITouchRound)luaObject;
		if (uITouchRound == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Sensitivity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Sensitivity on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uITouchRound.Sensitivity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_roundTrans(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UITouchRound uITouchRound = (UITouchRound)luaObject;
		if (uITouchRound == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name roundTrans");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index roundTrans on a nil value");
			}
		}
		// The Transform is upcast to UnityEngine.Object so that the Push overload for Unity
		// objects is the one chosen.
		LuaScriptMgr.Push(L, (UnityEngine.Object)uITouchRound.roundTrans);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_bAutoRounding(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UITouchRound uITouchRound = (UITouchRound)luaObject;
		if (uITouchRound == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bAutoRounding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bAutoRounding on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uITouchRound.bAutoRounding);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AngularSpeed(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UITouchRound uITouchRound = (UITouchRound)luaObject;
		if (uITouchRound == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AngularSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AngularSpeed on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uITouchRound.AngularSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Interactable(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UITouchRound uITouchRound = (UITouchRound)luaObject;
		if (uITouchRound == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Interactable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Interactable on a nil value");
			}
		}
		// The new value is read from slot 3, and slot 2 is not read. The method returns 0 because
		// a setter pushes nothing.
		uITouchRound.Interactable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Sensitivity(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UITouchRound uITouchRound = (UITouchRound)luaObject;
		if (uITouchRound == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Sensitivity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Sensitivity on a nil value");
			}
		}
		// GetNumber yields a double that is narrowed to float here, so a Lua value such as 0.1 is
		// stored as the nearest float.
		uITouchRound.Sensitivity = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_roundTrans(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UITouchRound uITouchRound = (UITouchRound)luaObject;
		if (uITouchRound == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name roundTrans");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index roundTrans on a nil value");
			}
		}
		// The Transform type is passed so GetUnityObject can check slot 3 against it before the
		// cast.
		uITouchRound.roundTrans = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_bAutoRounding(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UITouchRound uITouchRound = (UITouchRound)luaObject;
		if (uITouchRound == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bAutoRounding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bAutoRounding on a nil value");
			}
		}
		uITouchRound.bAutoRounding = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AngularSpeed(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UITouchRound uITouchRound = (UITouchRound)luaObject;
		if (uITouchRound == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AngularSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AngularSpeed on a nil value");
			}
		}
		// Narrowed from double to float, as in set_Sensitivity.
		uITouchRound.AngularSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetOnClickCallBack(IntPtr L)
	{
		// Exactly three values are required: the receiver, a Lua function and any Lua value. With
		// method-call syntax, as in obj:SetOnClickCallBack(f, data), the receiver fills slot 1.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UITouchRound uITouchRound = (UITouchRound)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITouchRound");
		LuaFunction callback = LuaScriptMgr.GetLuaFunction(L, 2);
		// GetVarObject accepts a Lua value of any type, and that value goes to the component
		// together with the callback.
		object varObject = LuaScriptMgr.GetVarObject(L, 3);
		uITouchRound.SetOnClickCallBack(callback, varObject);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerDown(IntPtr L)
	{
		// Lets Lua call the component's pointer handler directly. Slot 2 must hold a
		// PointerEventData, which GetNetObject fetches with a type check.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UITouchRound uITouchRound = (UITouchRound)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITouchRound");
		UnityEngine.EventSystems.PointerEventData point = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		uITouchRound.OnPointerDown(point);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerUp(IntPtr L)
	{
		// Same two-argument shape as OnPointerDown: the receiver, then a PointerEventData.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UITouchRound uITouchRound = (UITouchRound)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITouchRound");
		UnityEngine.EventSystems.PointerEventData evnetData = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		uITouchRound.OnPointerUp(evnetData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerClick(IntPtr L)
	{
		// Same two-argument shape as OnPointerDown.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UITouchRound uITouchRound = (UITouchRound)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITouchRound");
		UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		uITouchRound.OnPointerClick(eventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDrag(IntPtr L)
	{
		// Same two-argument shape as OnPointerDown.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UITouchRound uITouchRound = (UITouchRound)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UITouchRound");
		UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		uITouchRound.OnDrag(eventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Using as turns a value that is not a Unity object into null instead of throwing.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, under which a destroyed object equals
		// null. Two values that are not Unity objects both become null, so comparing them yields
		// true.
		bool flag = @object == object2;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}
}
