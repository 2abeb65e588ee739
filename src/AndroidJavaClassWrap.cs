/*
 * Lets Lua create Unity AndroidJavaClass instances from a class name. Registration places the type
 * under UnityEngine.AndroidJavaClass with AndroidJavaObject as its base type, and GetClassType
 * returns the wrapped Type.
 */
using System;
using LuaInterface;

public class AndroidJavaClassWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAndroidJavaClass),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "UnityEngine.AndroidJavaClass", typeof(UnityEngine.AndroidJavaClass), regs, fields, typeof(UnityEngine.AndroidJavaObject));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAndroidJavaClass(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a single argument is accepted. It is read as a string and passed to the
		// AndroidJavaClass constructor, and zero or two arguments both fall to the error branch.
		if (count == 1)
		{
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.AndroidJavaClass obj = new UnityEngine.AndroidJavaClass(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: AndroidJavaClass.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	static Type classType = typeof(UnityEngine.AndroidJavaClass);
}
