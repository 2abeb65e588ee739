/*
 * Exposes LocalNotificationImpl to Lua scripts. Register builds a table of Lua-callable static
 * functions and passes it to LuaScriptMgr.RegisterLib under the name "LocalNotificationImpl". Each
 * wrapper reads its arguments from the Lua stack by position, calls the matching static method,
 * and returns how many values it pushed back.
 */
using System;
using LuaInterface;

public class LocalNotificationImplWrap
{
	public LocalNotificationImplWrap ()
	{
	}

	public static void Register(IntPtr L)
	{
        // Maps each Lua-visible name to its wrapper; "New" maps to the constructor wrapper.
        LuaMethod[] regs = new LuaMethod[]
        {
		new LuaMethod("Init", Init),
		new LuaMethod("SendDayRepeatingNotification", SendDayRepeatingNotification),
		new LuaMethod("CancelNotification", CancelNotification),
		new LuaMethod("ClearNotifications", ClearNotifications),
		new LuaMethod("New", _CreateLocalNotificationImpl),
		new LuaMethod("GetClassType", GetClassType),
		};

        // No fields or properties are exposed, so this array stays empty.
        LuaField[] fields = new LuaField[]
        {
        };

        LuaScriptMgr.RegisterLib(L, "LocalNotificationImpl", typeof(LocalNotificationImpl), regs, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLocalNotificationImpl(IntPtr L)
	{
		// The constructor takes no arguments: New() pushes one new object and returns 1, while
		// New(5) raises a Lua error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			LocalNotificationImpl obj = new LocalNotificationImpl();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: LocalNotificationImpl.New");
			return 0;
		}		
	}

    /// <summary>
    /// Kept once so GetClassType can push it without calling typeof on every call.
    /// </summary>
    static Type classType = typeof(LocalNotificationImpl);

	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LocalNotificationImpl.Init();
        return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendDayRepeatingNotification(IntPtr L)
	{
		// Needs exactly seven arguments. The first two arrive as Lua numbers and are cast, so 3.9
		// becomes 3. The Int32 result is pushed back to Lua.
		LuaScriptMgr.CheckArgsCount(L, 7);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Int64 arg1 = (System.Int64)LuaScriptMgr.GetNumber(L, 2);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 4);
		System.Boolean arg4 = LuaScriptMgr.GetBoolean(L, 5);
		System.Boolean arg5 = LuaScriptMgr.GetBoolean(L, 6);
		System.Boolean arg6 = LuaScriptMgr.GetBoolean(L, 7);
		System.Int32 returnValue = LocalNotificationImpl.SendDayRepeatingNotification(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		LuaScriptMgr.Push(L, returnValue);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancelNotification(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The id is cast from a Lua number to Int32. Nothing is pushed back, so 0 is returned.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		LocalNotificationImpl.CancelNotification(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearNotifications(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LocalNotificationImpl.ClearNotifications();
		return 0;
	}
}
