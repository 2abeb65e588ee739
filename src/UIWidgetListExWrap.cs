/*
 * Exposes the UIWidgetListEx component to Lua. Register lists the callable methods and the
 * maxItemNum field and registers them with MonoBehaviour as the base type. Each callback reads the
 * receiver from slot 1 and its arguments from later slots, forwards to the component, and returns
 * the number of values it pushed. SetMaxItemNum is the one callback that chooses among several
 * component overloads, which it does by counting the values on the stack.
 */
using System;
using LuaInterface;

public class UIWidgetListExWrap
{
	/// <summary>
	/// Cached once and returned by GetClassType.
	/// </summary>
	private static Type classType = typeof(UIWidgetListEx);

	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[8];
		array[0] = new LuaMethod("SetMaxItemNum", SetMaxItemNum);
		array[1] = new LuaMethod("ForceUpdateItem", ForceUpdateItem);
		array[2] = new LuaMethod("ResetPosition", ResetPosition);
		array[3] = new LuaMethod("GetRowNum", GetRowNum);
		array[4] = new LuaMethod("GetColNum", GetColNum);
		array[5] = new LuaMethod("New", _CreateUIWidgetListEx);
		array[6] = new LuaMethod("GetClassType", GetClassType);
		// Registering "__eq" sends Lua's == on two UIWidgetListEx values to Lua_Eq.
		array[7] = new LuaMethod("__eq", Lua_Eq);
		LuaField[] fields = new LuaField[1]
		{
			new LuaField("maxItemNum", get_maxItemNum, set_maxItemNum)
		};
		LuaScriptMgr.RegisterLib(L, "UIWidgetListEx", typeof(UIWidgetListEx), array, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUIWidgetListEx(IntPtr L)
	{
		// Lua gets an error instead of an instance, so objects must come from the C# side.
		LuaDLL.luaL_error(L, "UIWidgetListEx class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxItemNum(IntPtr L)
	{
		// A null receiver takes the error branch, and an object of another type makes the cast
		// throw.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIWidgetListEx uIWidgetListEx = (UIWidgetListEx)luaObject;
		if (uIWidgetListEx == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			// A table receiver is reported as an unknown member; any other receiver, such as nil,
			// is reported as indexing a nil value.
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxItemNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxItemNum on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uIWidgetListEx.maxItemNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxItemNum(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIWidgetListEx uIWidgetListEx = (UIWidgetListEx)luaObject;
		if (uIWidgetListEx == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxItemNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxItemNum on a nil value");
			}
		}
		// The value comes from slot 3, and the double from GetNumber is truncated toward zero, so
		// 4.7 becomes 4 and -4.7 becomes -4.
		uIWidgetListEx.maxItemNum = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMaxItemNum(IntPtr L)
	{
		// The count includes the receiver. For example, obj:SetMaxItemNum(10, f) leaves three
		// values and takes the branch with the callback.
		int argCount = LuaDLL.lua_gettop(L);
		if (argCount == 2)
		{
			UIWidgetListEx uIWidgetListEx = (UIWidgetListEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetListEx");
			int itemNum = (int)LuaScriptMgr.GetNumber(L, 2);
			uIWidgetListEx.SetMaxItemNum(itemNum);
			return 0;
		}
		if (argCount == 3)
		{
			UIWidgetListEx uIWidgetListEx = (UIWidgetListEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetListEx");
			int itemNum = (int)LuaScriptMgr.GetNumber(L, 2);
			LuaFunction callback = LuaScriptMgr.GetLuaFunction(L, 3);
			uIWidgetListEx.SetMaxItemNum(itemNum, callback);
			return 0;
		}
		// Four values add an arbitrary Lua value that is passed on along with the callback.
		if (argCount == 4)
		{
			UIWidgetListEx uIWidgetListEx = (UIWidgetListEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetListEx");
			int itemNum = (int)LuaScriptMgr.GetNumber(L, 2);
			LuaFunction callback = LuaScriptMgr.GetLuaFunction(L, 3);
			object varObject = LuaScriptMgr.GetVarObject(L, 4);
			uIWidgetListEx.SetMaxItemNum(itemNum, callback, varObject);
			return 0;
		}
		// Any other count, such as the receiver alone or five values, ends here with an error.
		LuaDLL.luaL_error(L, "invalid arguments to method: UIWidgetListEx.SetMaxItemNum");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ForceUpdateItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIWidgetListEx uIWidgetListEx = (UIWidgetListEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetListEx");
		// The index is truncated from a double, so 2.9 is passed as 2.
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		uIWidgetListEx.ForceUpdateItem(index);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIWidgetListEx uIWidgetListEx = (UIWidgetListEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetListEx");
		uIWidgetListEx.ResetPosition();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRowNum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIWidgetListEx uIWidgetListEx = (UIWidgetListEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetListEx");
		int rowNum = uIWidgetListEx.GetRowNum();
		// The int is pushed as a Lua number; the return of 1 tells Lua that one result is on the
		// stack.
		LuaScriptMgr.Push(L, rowNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetColNum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIWidgetListEx uIWidgetListEx = (UIWidgetListEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIWidgetListEx");
		int colNum = uIWidgetListEx.GetColNum();
		LuaScriptMgr.Push(L, colNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This relies on UnityEngine.Object's overloaded ==, under which a destroyed object equals
		// null and two values that are not Unity objects compare equal.
		bool flag = @object == object2;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}
}
