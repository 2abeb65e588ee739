using UnityEngine;
using YIMEngine;

/// <summary>
/// The game's voice-channel component over the SDK's VoiceAPI. Lua joins and leaves a channel,
/// mutes the speaker and sends REST requests through it; it listens to the SDK and hands each event
/// on to the Lua functions YMVoiceHandler.OnEvent(event, errorCode, channel, param) and
/// YMVoiceHandler.OnRequestRestApi(requestId, errorCode, query, result), when the scripts define them.
/// </summary>
public class YMVoiceManager : MonoBehaviour, VoiceListen
{
	const string LuaHandler = "YMVoiceHandler.";

	void Awake()
	{
		VoiceAPI.Instance().SetCallback(this);
	}

	public bool JoinChannel(string userID, string channelID)
	{
		return VoiceAPI.Instance().JoinChannelSingleMode(userID, channelID) == ErrorCode.Success;
	}

	public bool LeaveChannel()
	{
		return VoiceAPI.Instance().LeaveChannelAll() == ErrorCode.Success;
	}

	public void SetSpeakerMute(bool mute)
	{
		VoiceAPI.Instance().SpeakerMute = mute;
	}

	public bool GetSpeakerMute()
	{
		return VoiceAPI.Instance().SpeakerMute;
	}

	/// <summary>The request id the answer will carry, or -1 when the SDK refused the request.</summary>
	public int RequestRestApi(string command, string queryBody)
	{
		int requestID = -1;
		if (VoiceAPI.Instance().RequestRestApi(command, queryBody, ref requestID) != ErrorCode.Success)
		{
			return -1;
		}
		return requestID;
	}

	public void OnEvent(VoiceEvent eventType, ErrorCode errorCode, string channel, string param)
	{
		CallLua("OnEvent", eventType, errorCode, channel, param);
	}

	public void OnRequestRestAPI(int requestID, ErrorCode errorCode, string query, string result)
	{
		CallLua("OnRequestRestApi", requestID, errorCode, query, result);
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
