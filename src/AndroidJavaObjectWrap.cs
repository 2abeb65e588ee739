/*
 * Exposes Unity's AndroidJavaObject to Lua with a constructor, Call, CallStatic, Dispose and
 * access to the raw object and class pointers. Each instance method fetches the wrapped object
 * from stack slot 1 through GetNetObjectSelf. Call and CallStatic also read a Java method name
 * from slot 2 and gather the remaining slots into an object array for Unity to forward.
 */
using System;
using LuaInterface;

public class AndroidJavaObjectWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("Call", Call),
			new LuaMethod("CallStatic", CallStatic),
			new LuaMethod("GetRawObject", GetRawObject),
			new LuaMethod("GetRawClass", GetRawClass),
			new LuaMethod("New", _CreateAndroidJavaObject),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "UnityEngine.AndroidJavaObject", typeof(UnityEngine.AndroidJavaObject), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAndroidJavaObject(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Slot 1 must be a string naming the Java class, and the remaining count - 1 slots from
		// slot 2 may hold any values, which become constructor arguments. For New("cls", 5, true),
		// count is 3 and two arguments are passed.
		if (LuaScriptMgr.CheckTypes(L, 1, typeof(System.String)) && LuaScriptMgr.CheckParamsType(L, typeof(object), 2, count - 1))
		{
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Object[] objs1 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
			UnityEngine.AndroidJavaObject obj = new UnityEngine.AndroidJavaObject(arg0, objs1);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: AndroidJavaObject.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		// Dispose takes exactly one argument, the object itself, and pushes nothing back.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.AndroidJavaObject obj = (UnityEngine.AndroidJavaObject)LuaScriptMgr.GetNetObjectSelf(L, 1, "AndroidJavaObject");
		obj.Dispose();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Call(IntPtr L)
	{
		// There is no argument-count check here. Slots 3 through count become the method's
		// arguments, so a call with only the object and a name asks GetParamsObject for count - 2
		// = 0 values. The non-generic Call has no return value, and nothing is pushed back to Lua.
		int count = LuaDLL.lua_gettop(L);
		UnityEngine.AndroidJavaObject obj = (UnityEngine.AndroidJavaObject)LuaScriptMgr.GetNetObjectSelf(L, 1, "AndroidJavaObject");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Object[] objs1 = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
		obj.Call(arg0, objs1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallStatic(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		UnityEngine.AndroidJavaObject obj = (UnityEngine.AndroidJavaObject)LuaScriptMgr.GetNetObjectSelf(L, 1, "AndroidJavaObject");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Object[] objs1 = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
		// CallStatic invokes a static method on the object's Java class, and its arguments are
		// gathered the same way as in Call.
		obj.CallStatic(arg0, objs1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRawObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.AndroidJavaObject obj = (UnityEngine.AndroidJavaObject)LuaScriptMgr.GetNetObjectSelf(L, 1, "AndroidJavaObject");
		// GetRawObject returns the raw JNI object pointer held by the wrapper, which is pushed to
		// Lua as an IntPtr, and GetRawClass below does the same for the class pointer.
		System.IntPtr o = obj.GetRawObject();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRawClass(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.AndroidJavaObject obj = (UnityEngine.AndroidJavaObject)LuaScriptMgr.GetNetObjectSelf(L, 1, "AndroidJavaObject");
		System.IntPtr o = obj.GetRawClass();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	static Type classType = typeof(UnityEngine.AndroidJavaObject);
}
