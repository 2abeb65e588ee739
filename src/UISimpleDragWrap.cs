/*
 * Exposes a UISimpleDrag component to Lua with two methods and no fields. SetDragCallback stores a
 * Lua callback, with or without an extra parameter, and OnDrag lets Lua pass a pointer event to
 * the component directly. Each callback reads its arguments from the Lua stack, with the instance
 * in slot 1, and returns the number of results it pushed.
 */
using System;
using LuaInterface;
using UnityEngine.EventSystems;

public class UISimpleDragWrap
{
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetDragCallback", SetDragCallback),
		new LuaMethod("OnDrag", OnDrag),
		new LuaMethod("New", _CreateUISimpleDrag),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UISimpleDrag", typeof(UISimpleDrag), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUISimpleDrag(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UISimpleDrag class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDragCallback(IntPtr L)
	{
		// The form is chosen by stack size. A count of 2 means instance and callback, and 3 adds a
		// value of any type passed as param. Any other count falls through to a Lua error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			UISimpleDrag obj = (UISimpleDrag)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISimpleDrag");
			LuaFunction callback = LuaScriptMgr.GetLuaFunction(L, 2);
			obj.SetDragCallback(callback);
			return 0;
		}
		else if (count == 3)
		{
			UISimpleDrag obj = (UISimpleDrag)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISimpleDrag");
			LuaFunction callback = LuaScriptMgr.GetLuaFunction(L, 2);
			object param = LuaScriptMgr.GetVarObject(L, 3);
			obj.SetDragCallback(callback, param);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: UISimpleDrag.SetDragCallback");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UISimpleDrag obj = (UISimpleDrag)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISimpleDrag");
		// PointerEventData is read with GetNetObject rather than GetUnityObject because it is not
		// a UnityEngine.Object.
		PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
		obj.OnDrag(eventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object lhs = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object rhs = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Same equality rule as for the scroll view: values that are not Unity objects become
		// null, and Unity's == treats destroyed objects as null.
		bool o = lhs == rhs;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static Type classType = typeof(UISimpleDrag);
}
