/*
 * Exposes the Unity component CancelSkillController to Lua under that name, with MonoBehaviour as
 * its base type. Register lists the pointer-enter and pointer-exit forwarders, a New entry that
 * only raises an error, GetClassType and an __eq handler, plus read and write access to the
 * integer enterCount. Each callback reads its arguments from fixed Lua stack slots, forwards them
 * to the component, and returns the number of values it pushed back.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

public class CancelSkillControllerWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("OnPointerEnter", new LuaCSFunction(CancelSkillControllerWrap.OnPointerEnter)),
			new LuaMethod("OnPointerExit", new LuaCSFunction(CancelSkillControllerWrap.OnPointerExit)),
			new LuaMethod("New", new LuaCSFunction(CancelSkillControllerWrap._CreateCancelSkillController)),
			new LuaMethod("GetClassType", new LuaCSFunction(CancelSkillControllerWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(CancelSkillControllerWrap.Lua_Eq))
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("enterCount", new LuaCSFunction(CancelSkillControllerWrap.get_enterCount), new LuaCSFunction(CancelSkillControllerWrap.set_enterCount))
		};
		LuaScriptMgr.RegisterLib(L, "CancelSkillController", typeof(CancelSkillController), reg, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCancelSkillController(IntPtr L)
	{
		// Lua can never construct this component, because New only raises a Lua error.
		LuaDLL.luaL_error(L, "CancelSkillController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, CancelSkillControllerWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enterCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CancelSkillController cancelSkillController = (CancelSkillController)luaObject;
		// A null self means slot 1 held no CancelSkillController. A table gets the unknown-member
		// message, and nil or any other value gets the nil-index message.
		if (cancelSkillController == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enterCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enterCount on a nil value");
			}
		}
		// The int is pushed back as a Lua number.
		LuaScriptMgr.Push(L, cancelSkillController.enterCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enterCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CancelSkillController cancelSkillController = (CancelSkillController)luaObject;
		if (cancelSkillController == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enterCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enterCount on a nil value");
			}
		}
		// The value comes from slot 3 and is truncated toward zero, so 2.9 is stored as 2 and -1.5
		// as -1.
		cancelSkillController.enterCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerEnter(IntPtr L)
	{
		// Expects the controller as self in slot 1 and a PointerEventData in slot 2. Any other
		// argument count fails the check before the component is touched.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CancelSkillController cancelSkillController = (CancelSkillController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CancelSkillController");
		PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
		cancelSkillController.OnPointerEnter(eventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerExit(IntPtr L)
	{
		// Uses the same two-slot layout as OnPointerEnter but forwards to the exit handler.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CancelSkillController cancelSkillController = (CancelSkillController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CancelSkillController");
		PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
		cancelSkillController.OnPointerExit(eventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's == is used, so a destroyed controller equals nil. Two values that are not Unity
		// objects both become null and therefore compare equal.
		bool flag = x == y;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	/// <summary>
	/// This is the Type that GetClassType returns to Lua.
	/// </summary>
	private static Type classType = typeof(CancelSkillController);
}
