/*
 * Exposes a Unity component's voice-channel, speaker-mute and REST request methods to Lua scripts
 * through LuaInterface. Register binds a table of static Lua-callable functions under the global
 * name "YMVoiceManager", with MonoBehaviour as the base type. Each instance wrapper checks the Lua
 * argument count, reads the target object from stack slot 1 and its arguments from later slots,
 * calls the method, and pushes any result.
 */
using System;
using LuaInterface;

public class YMVoiceManagerWrap
{
	public static void Register(IntPtr L) 
    {
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("JoinChannel", JoinChannel),
			new LuaMethod("LeaveChannel", LeaveChannel),
			new LuaMethod("SetSpeakerMute", SetSpeakerMute),
			new LuaMethod("GetSpeakerMute", GetSpeakerMute),
			new LuaMethod("RequestRestApi", RequestRestApi),
			new LuaMethod("New", _CreateYMVoiceManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// No fields or properties are exposed to Lua.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "YMVoiceManager", typeof(YMVoiceManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateYMVoiceManager(IntPtr L)
	{
		// Calling New from Lua raises a Lua error, so Lua scripts cannot create instances of this
		// component.
		LuaDLL.luaL_error(L, "YMVoiceManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JoinChannel(IntPtr L)
	{
		// The count of 3 includes the object itself in slot 1, so Lua calls obj:JoinChannel(a, b).
		LuaScriptMgr.CheckArgsCount(L, 3);
		YMVoiceManager obj = (YMVoiceManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMVoiceManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		bool o = obj.JoinChannel(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LeaveChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YMVoiceManager obj = (YMVoiceManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMVoiceManager");
		bool o = obj.LeaveChannel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpeakerMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YMVoiceManager obj = (YMVoiceManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMVoiceManager");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetSpeakerMute(arg0);
		// The return value tells Lua how many results were pushed, and this call pushes none.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpeakerMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YMVoiceManager obj = (YMVoiceManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMVoiceManager");
		bool o = obj.GetSpeakerMute();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestRestApi(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YMVoiceManager obj = (YMVoiceManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMVoiceManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		int o = obj.RequestRestApi(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" cast gives null for values that are not Unity objects, so two such values
		// compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached type that GetClassType pushes to Lua.
	/// </summary>
	static Type classType = typeof(YMVoiceManager);
}
