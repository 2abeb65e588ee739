/*
 * Exposes the YMIMManager component to Lua. Register builds a table that maps names to the static
 * wrappers below and passes it to LuaScriptMgr.RegisterLib under the global name YMIMManager, with
 * MonoBehaviour as the base type. Each wrapper checks how many values are on the Lua stack and
 * reads the instance from index 1. It reads the remaining arguments in order, calls the matching
 * YMIMManager method once, and returns the number of values it pushed back (0 or 1). Methods named
 * On... are forwarded in the same way, so Lua can call those handlers directly. Apart from the
 * cached Type, the wrappers share no state.
 */
using System;
using LuaInterface;

public class YMIMManagerWrap
{
	/// <summary>
	/// This must run before any Lua script uses YMIMManager. The strings in regs are the exact keys
	/// Lua looks up, so renaming an entry breaks scripts that call it, even if the C# method keeps
	/// its name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each LuaMethod pairs a name Lua sees with a static wrapper. New maps to a function that
		// only raises an error. GetClassType returns the System.Type. __eq becomes the equality
		// metamethod for Lua's == operator.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("Login", Login),
			new LuaMethod("OnLogin", OnLogin),
			new LuaMethod("JoinChatRoom", JoinChatRoom),
			new LuaMethod("OnJoinRoom", OnJoinRoom),
			new LuaMethod("LeaveChatRoom", LeaveChatRoom),
			new LuaMethod("OnLeaveRoom", OnLeaveRoom),
			new LuaMethod("OnUserJoinChatRoom", OnUserJoinChatRoom),
			new LuaMethod("OnUserLeaveChatRoom", OnUserLeaveChatRoom),
			new LuaMethod("SendTextMessage", SendTextMessage),
			new LuaMethod("OnSendMessageStatus", OnSendMessageStatus),
			new LuaMethod("SendAudioMessage", SendAudioMessage),
			new LuaMethod("OnStartSendAudioMessage", OnStartSendAudioMessage),
			new LuaMethod("OnSendAudioMessageStatus", OnSendAudioMessageStatus),
			new LuaMethod("OnQueryHistoryMessage", OnQueryHistoryMessage),
			new LuaMethod("OnStopAudioSpeechStatus", OnStopAudioSpeechStatus),
			new LuaMethod("OnAccusationResultNotify", OnAccusationResultNotify),
			new LuaMethod("StopAudioMessage", StopAudioMessage),
			new LuaMethod("CancelAudioMessage", CancelAudioMessage),
			new LuaMethod("OnRecvMessage", OnRecvMessage),
			new LuaMethod("DownloadAudioFile", DownloadAudioFile),
			new LuaMethod("OnDownload", OnDownload),
			new LuaMethod("OnDownloadByUrl", OnDownloadByUrl),
			new LuaMethod("StartPlayAudio", StartPlayAudio),
			new LuaMethod("StopPlayAudio", StopPlayAudio),
			new LuaMethod("OnPlayCompletion", OnPlayCompletion),
			new LuaMethod("OnGetMicrophoneStatus", OnGetMicrophoneStatus),
			new LuaMethod("IsPlaying", IsPlaying),
			new LuaMethod("Logout", Logout),
			new LuaMethod("OnLogout", OnLogout),
			new LuaMethod("OnRecvNewMessage", OnRecvNewMessage),
			new LuaMethod("OnTranslateTextComplete", OnTranslateTextComplete),
			new LuaMethod("OnGetForbiddenSpeakInfo", OnGetForbiddenSpeakInfo),
			new LuaMethod("New", _CreateYMIMManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// The list is empty, so Lua cannot read or write any field or property of YMIMManager;
		// only the methods listed in regs are reachable.
		LuaField[] fields = new LuaField[]
		{
		};

		// The library name YMIMManager here matches the type name passed to GetUnityObjectSelf in
		// every wrapper below, so the two should be changed together.
		LuaScriptMgr.RegisterLib(L, "YMIMManager", typeof(YMIMManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateYMIMManager(IntPtr L)
	{
		LuaDLL.luaL_error(L, "YMIMManager class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// The Type is evaluated once and stored, so every GetClassType call pushes the same Type
	/// object.
	/// </summary>
	static Type classType = typeof(YMIMManager);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		obj.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Login(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		bool o = obj.Login(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLogin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)LuaScriptMgr.GetNetObject(L, 2, typeof(YIMEngine.ErrorCode));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnLogin(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JoinChatRoom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.JoinChatRoom(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnJoinRoom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)LuaScriptMgr.GetNetObject(L, 2, typeof(YIMEngine.ErrorCode));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnJoinRoom(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LeaveChatRoom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.LeaveChatRoom(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLeaveRoom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)LuaScriptMgr.GetNetObject(L, 2, typeof(YIMEngine.ErrorCode));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnLeaveRoom(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUserJoinChatRoom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnUserJoinChatRoom(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUserLeaveChatRoom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnUserLeaveChatRoom(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendTextMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		ulong o = obj.SendTextMessage(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSendMessageStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		ulong arg0 = (ulong)LuaScriptMgr.GetNumber(L, 2);
		YIMEngine.ErrorCode arg1 = (YIMEngine.ErrorCode)LuaScriptMgr.GetNetObject(L, 3, typeof(YIMEngine.ErrorCode));
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		ulong arg4 = (ulong)LuaScriptMgr.GetNumber(L, 6);
		obj.OnSendMessageStatus(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendAudioMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		ulong o = obj.SendAudioMessage(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnStartSendAudioMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		ulong arg0 = (ulong)LuaScriptMgr.GetNumber(L, 2);
		YIMEngine.ErrorCode arg1 = (YIMEngine.ErrorCode)LuaScriptMgr.GetNetObject(L, 3, typeof(YIMEngine.ErrorCode));
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		obj.OnStartSendAudioMessage(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSendAudioMessageStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 9);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		ulong arg0 = (ulong)LuaScriptMgr.GetNumber(L, 2);
		YIMEngine.ErrorCode arg1 = (YIMEngine.ErrorCode)LuaScriptMgr.GetNetObject(L, 3, typeof(YIMEngine.ErrorCode));
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		bool arg5 = LuaScriptMgr.GetBoolean(L, 7);
		int arg6 = (int)LuaScriptMgr.GetNumber(L, 8);
		ulong arg7 = (ulong)LuaScriptMgr.GetNumber(L, 9);
		obj.OnSendAudioMessageStatus(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnQueryHistoryMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)LuaScriptMgr.GetNetObject(L, 2, typeof(YIMEngine.ErrorCode));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		System.Collections.Generic.List<YIMEngine.HistoryMsg> arg3 = (System.Collections.Generic.List<YIMEngine.HistoryMsg>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.List<YIMEngine.HistoryMsg>));
		obj.OnQueryHistoryMessage(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnStopAudioSpeechStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 8);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)LuaScriptMgr.GetNetObject(L, 2, typeof(YIMEngine.ErrorCode));
		ulong arg1 = (ulong)LuaScriptMgr.GetNumber(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		string arg5 = LuaScriptMgr.GetLuaString(L, 7);
		string arg6 = LuaScriptMgr.GetLuaString(L, 8);
		obj.OnStopAudioSpeechStatus(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAccusationResultNotify(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		YIMEngine.AccusationDealResult arg0 = (YIMEngine.AccusationDealResult)LuaScriptMgr.GetNetObject(L, 2, typeof(YIMEngine.AccusationDealResult));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		uint arg2 = (uint)LuaScriptMgr.GetNumber(L, 4);
		obj.OnAccusationResultNotify(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopAudioMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.StopAudioMessage(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancelAudioMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		bool o = obj.CancelAudioMessage();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRecvMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		YIMEngine.MessageInfoBase arg0 = (YIMEngine.MessageInfoBase)LuaScriptMgr.GetNetObject(L, 2, typeof(YIMEngine.MessageInfoBase));
		obj.OnRecvMessage(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DownloadAudioFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		ulong arg0 = (ulong)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.DownloadAudioFile(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDownload(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)LuaScriptMgr.GetNetObject(L, 2, typeof(YIMEngine.ErrorCode));
		YIMEngine.MessageInfoBase arg1 = (YIMEngine.MessageInfoBase)LuaScriptMgr.GetNetObject(L, 3, typeof(YIMEngine.MessageInfoBase));
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.OnDownload(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDownloadByUrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)LuaScriptMgr.GetNetObject(L, 2, typeof(YIMEngine.ErrorCode));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.OnDownloadByUrl(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartPlayAudio(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.StartPlayAudio(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopPlayAudio(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		bool o = obj.StopPlayAudio();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlayCompletion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)LuaScriptMgr.GetNetObject(L, 2, typeof(YIMEngine.ErrorCode));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnPlayCompletion(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGetMicrophoneStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		YIMEngine.AudioDeviceStatus arg0 = (YIMEngine.AudioDeviceStatus)LuaScriptMgr.GetNetObject(L, 2, typeof(YIMEngine.AudioDeviceStatus));
		obj.OnGetMicrophoneStatus(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPlaying(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		bool o = obj.IsPlaying();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Logout(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		obj.Logout();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLogout(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		obj.OnLogout();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRecvNewMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		YIMEngine.ChatType arg0 = (YIMEngine.ChatType)LuaScriptMgr.GetNetObject(L, 2, typeof(YIMEngine.ChatType));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnRecvNewMessage(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTranslateTextComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)LuaScriptMgr.GetNetObject(L, 2, typeof(YIMEngine.ErrorCode));
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		YIMEngine.LanguageCode arg3 = (YIMEngine.LanguageCode)LuaScriptMgr.GetNetObject(L, 5, typeof(YIMEngine.LanguageCode));
		obj.OnTranslateTextComplete(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGetForbiddenSpeakInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YMIMManager obj = (YMIMManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YMIMManager");
		YIMEngine.ErrorCode arg0 = (YIMEngine.ErrorCode)LuaScriptMgr.GetNetObject(L, 2, typeof(YIMEngine.ErrorCode));
		System.Collections.Generic.List<YIMEngine.ForbiddenSpeakInfo> arg1 = (System.Collections.Generic.List<YIMEngine.ForbiddenSpeakInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<YIMEngine.ForbiddenSpeakInfo>));
		obj.OnGetForbiddenSpeakInfo(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This is Unity's overloaded == on Object, which also treats a destroyed object as null.
		// Two destroyed managers therefore compare true, and so does a destroyed manager paired
		// with a non-Unity value.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
