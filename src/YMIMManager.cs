using System.Collections.Generic;
using System.IO;
using UnityEngine;
using YIMEngine;

/// <summary>
/// The game's chat component over the SDK's IMAPI. Lua logs in, joins chat rooms, sends text and
/// voice messages, downloads and plays voice through it. Init registers it as the SDK's listener;
/// each SDK callback (OnLogin, OnRecvMessage, ...) is handed on to the Lua function of the same name
/// in the table YMIMHandler, when the scripts define it, with the same arguments (message ids as
/// numbers; a received or downloaded message as its type, chat type, sender, receiver, id, text and
/// voice duration).
/// </summary>
public class YMIMManager : MonoBehaviour, LoginListen, ChatRoomListen, MessageListen, DownloadListen, AudioPlayListen
{
	const string LuaHandler = "YMIMHandler.";

	[SerializeField] string appKey = "";
	[SerializeField] string appSecret = "";

	public void Init()
	{
		IMAPI api = IMAPI.Instance();
		api.SetLoginListen(this);
		api.SetChatRoomListen(this);
		api.SetMessageListen(this);
		api.SetDownloadListen(this);
		api.SetAudioPlayListen(this);
		api.Init(appKey, appSecret);
	}

	public bool Login(string userID, string password, string token)
	{
		return IMAPI.Instance().Login(userID, password, token) == ErrorCode.Success;
	}

	public void OnLogin(ErrorCode errorcode, string userID)
	{
		CallLua("OnLogin", errorcode, userID);
	}

	public bool JoinChatRoom(string roomID)
	{
		return IMAPI.Instance().JoinChatRoom(roomID) == ErrorCode.Success;
	}

	public void OnJoinRoom(ErrorCode errorcode, string roomID)
	{
		CallLua("OnJoinRoom", errorcode, roomID);
	}

	public bool LeaveChatRoom(string roomID)
	{
		return IMAPI.Instance().LeaveChatRoom(roomID) == ErrorCode.Success;
	}

	public void OnLeaveRoom(ErrorCode errorcode, string roomID)
	{
		CallLua("OnLeaveRoom", errorcode, roomID);
	}

	public void OnUserJoinChatRoom(string roomID, string userID)
	{
		CallLua("OnUserJoinChatRoom", roomID, userID);
	}

	public void OnUserLeaveChatRoom(string roomID, string userID)
	{
		CallLua("OnUserLeaveChatRoom", roomID, userID);
	}

	/// <summary>Sends text to a user, or to a room when isRoom; the message id, 0 when refused.</summary>
	public ulong SendTextMessage(string recvID, bool isRoom, string text)
	{
		ulong requestID = 0;
		IMAPI.Instance().SendTextMessage(recvID, isRoom ? ChatType.RoomChat : ChatType.PrivateChat, text, ref requestID);
		return requestID;
	}

	public void OnSendMessageStatus(ulong requestID, ErrorCode errorcode, bool isForbidRoom, int reasonType, ulong forbidEndTime)
	{
		CallLua("OnSendMessageStatus", requestID, errorcode, isForbidRoom, reasonType, forbidEndTime);
	}

	/// <summary>Starts recording a voice message for a user or a room; StopAudioMessage sends it. The message id, 0 when refused.</summary>
	public ulong SendAudioMessage(string recvID, bool isRoom)
	{
		ulong requestID = 0;
		IMAPI.Instance().StartRecordAudioMessage(recvID, isRoom ? ChatType.RoomChat : ChatType.PrivateChat, ref requestID);
		return requestID;
	}

	public void OnStartSendAudioMessage(ulong requestID, ErrorCode errorcode, string text, string audioPath, int audioTime)
	{
		CallLua("OnStartSendAudioMessage", requestID, errorcode, text, audioPath, audioTime);
	}

	public void OnSendAudioMessageStatus(ulong requestID, ErrorCode errorcode, string text, string audioPath, int audioTime, bool isForbidRoom, int reasonType, ulong forbidEndTime)
	{
		CallLua("OnSendAudioMessageStatus", requestID, errorcode, text, audioPath, audioTime, isForbidRoom, reasonType, forbidEndTime);
	}

	public void OnQueryHistoryMessage(ErrorCode errorcode, string targetID, int remain, List<HistoryMsg> messageList)
	{
		CallLua("OnQueryHistoryMessage", errorcode, targetID, remain, messageList);
	}

	public void OnStopAudioSpeechStatus(ErrorCode errorcode, ulong requestID, string downloadURL, int duration, int fileSize, string localPath, string text)
	{
		CallLua("OnStopAudioSpeechStatus", errorcode, requestID, downloadURL, duration, fileSize, localPath, text);
	}

	public void OnAccusationResultNotify(AccusationDealResult result, string userID, uint accusationTime)
	{
		CallLua("OnAccusationResultNotify", result, userID, accusationTime);
	}

	/// <summary>Ends the recording and sends it, with extraParam carried along.</summary>
	public bool StopAudioMessage(string extraParam)
	{
		return IMAPI.Instance().StopAudioMessage(extraParam) == ErrorCode.Success;
	}

	public bool CancelAudioMessage()
	{
		return IMAPI.Instance().CancleAudioMessage() == ErrorCode.Success;
	}

	public void OnRecvMessage(MessageInfoBase message)
	{
		CallLua("OnRecvMessage", MessageArgs(message));
	}

	/// <summary>Downloads a voice message into the persistent data folder's audio/ as id.wav.</summary>
	public bool DownloadAudioFile(ulong requestID)
	{
		string path = Path.Combine(Application.persistentDataPath, "audio", requestID + ".wav");
		return IMAPI.Instance().DownloadAudioFile(requestID, path) == ErrorCode.Success;
	}

	public void OnDownload(ErrorCode errorcode, MessageInfoBase message, string savePath)
	{
		List<object> args = new List<object> { errorcode };
		args.AddRange(MessageArgs(message));
		args.Add(savePath);
		CallLua("OnDownload", args.ToArray());
	}

	public void OnDownloadByUrl(ErrorCode errorcode, string fromUrl, string savePath)
	{
		CallLua("OnDownloadByUrl", errorcode, fromUrl, savePath);
	}

	public bool StartPlayAudio(string path)
	{
		return IMAPI.Instance().StartPlayAudio(path) == ErrorCode.Success;
	}

	public bool StopPlayAudio()
	{
		return IMAPI.Instance().StopPlayAudio() == ErrorCode.Success;
	}

	public void OnPlayCompletion(ErrorCode errorcode, string path)
	{
		CallLua("OnPlayCompletion", errorcode, path);
	}

	public void OnGetMicrophoneStatus(AudioDeviceStatus status)
	{
		CallLua("OnGetMicrophoneStatus", status);
	}

	public bool IsPlaying()
	{
		return IMAPI.Instance().IsPlaying();
	}

	public void Logout()
	{
		IMAPI.Instance().Logout();
	}

	public void OnLogout()
	{
		CallLua("OnLogout");
	}

	public void OnRecvNewMessage(ChatType chatType, string targetID)
	{
		CallLua("OnRecvNewMessage", chatType, targetID);
	}

	public void OnTranslateTextComplete(ErrorCode errorcode, uint requestID, string text, LanguageCode destLangCode)
	{
		CallLua("OnTranslateTextComplete", errorcode, requestID, text, destLangCode);
	}

	public void OnGetForbiddenSpeakInfo(ErrorCode errorcode, List<ForbiddenSpeakInfo> forbiddenSpeakList)
	{
		CallLua("OnGetForbiddenSpeakInfo", errorcode, forbiddenSpeakList);
	}

	static object[] MessageArgs(MessageInfoBase message)
	{
		TextMessage textMessage = message as TextMessage;
		VoiceMessage voiceMessage = message as VoiceMessage;
		string text = textMessage != null ? textMessage.Content : voiceMessage != null ? voiceMessage.Text : "";
		int duration = voiceMessage != null ? voiceMessage.Duration : 0;
		return new object[] { message.MessageType, message.ChatType, message.SenderID, message.RecvID, message.RequestID, text, duration };
	}

	static void CallLua(string func, params object[] args)
	{
		LuaInterface.LuaFunction f = LuaScriptMgr.Instance.GetLuaFunction(LuaHandler + func);
		if (f != null)
		{
			f.Call(args);
			f.Dispose();
		}
	}
}
