// Stand-in for the YIMEngine voice and chat SDK. There is no server: IMAPI (chat) and VoiceAPI
// (voice channels) answer each request at once through the listeners the game registered, with
// request ids counting up from 1. A host or a test delivers an incoming message with Receive.
using System.Collections.Generic;

namespace YIMEngine
{
    public enum ErrorCode { Success = 0, NotInit = 1, NotLogin = 2, ParamInvalid = 3, StatusError = 4 }
    public enum ChatType { Unknow = 0, PrivateChat = 1, RoomChat = 2 }
    public enum MessageBodyType { Unknow = 0, TXT = 1, Voice = 5 }
    public enum AccusationDealResult { IGNORE = 0, WARNING = 1, FROBIDDEN_SPEAK = 2 }
    public enum AudioDeviceStatus { STATUS_AVAILABLE = 0, STATUS_NO_AUTHORITY = 1, STATUS_MUTE = 2, STATUS_UNAVAILABLE = 3 }
    public enum LanguageCode { LANG_AUTO = 0, LANG_ZH = 1, LANG_EN = 2 }
    public enum VoiceEvent { JoinComplete = 0, LeaveAllComplete = 1 }

    public class MessageInfoBase
    {
        public ulong RequestID;
        public ChatType ChatType;
        public MessageBodyType MessageType;
        public string SenderID = "";
        public string RecvID = "";
    }

    public class TextMessage : MessageInfoBase
    {
        public string Content = "";
    }

    public class VoiceMessage : MessageInfoBase
    {
        public string Text = "";
        public string ExtraParam = "";
        public int Duration;
    }

    public class HistoryMsg
    {
        public ulong MessageID;
        public string SenderID = "";
        public string Text = "";
    }

    public class ForbiddenSpeakInfo
    {
        public string ChannelID = "";
        public bool IsForbidRoom;
        public int ReasonType;
        public ulong EndTime;
    }

    public interface LoginListen
    {
        void OnLogin(ErrorCode errorcode, string strYouMeID);
        void OnLogout();
    }

    public interface ChatRoomListen
    {
        void OnJoinRoom(ErrorCode errorcode, string strChatRoomID);
        void OnLeaveRoom(ErrorCode errorcode, string strChatRoomID);
        void OnUserJoinChatRoom(string strRoomID, string strUserID);
        void OnUserLeaveChatRoom(string strRoomID, string strUserID);
    }

    public interface MessageListen
    {
        void OnSendMessageStatus(ulong iRequestID, ErrorCode errorcode, bool isForbidRoom, int reasonType, ulong forbidEndTime);
        void OnStartSendAudioMessage(ulong iRequestID, ErrorCode errorcode, string strText, string strAudioPath, int iAudioTime);
        void OnSendAudioMessageStatus(ulong iRequestID, ErrorCode errorcode, string strText, string strAudioPath, int iAudioTime, bool isForbidRoom, int reasonType, ulong forbidEndTime);
        void OnRecvMessage(MessageInfoBase message);
        void OnQueryHistoryMessage(ErrorCode errorcode, string targetID, int remain, List<HistoryMsg> messageList);
        void OnStopAudioSpeechStatus(ErrorCode errorcode, ulong iRequestID, string strDownloadURL, int iDuration, int iFileSize, string strLocalPath, string strText);
        void OnAccusationResultNotify(AccusationDealResult result, string userID, uint accusationTime);
        void OnRecvNewMessage(ChatType chatType, string targetID);
        void OnTranslateTextComplete(ErrorCode errorcode, uint requestID, string text, LanguageCode destLangCode);
        void OnGetForbiddenSpeakInfo(ErrorCode errorcode, List<ForbiddenSpeakInfo> forbiddenSpeakList);
    }

    public interface DownloadListen
    {
        void OnDownload(ErrorCode errorcode, MessageInfoBase message, string strSavePath);
        void OnDownloadByUrl(ErrorCode errorcode, string strFromUrl, string strSavePath);
    }

    public interface AudioPlayListen
    {
        void OnPlayCompletion(ErrorCode errorcode, string path);
        void OnGetMicrophoneStatus(AudioDeviceStatus status);
    }

    public class IMAPI
    {
        static IMAPI s_Instance;

        LoginListen m_Login;
        ChatRoomListen m_ChatRoom;
        MessageListen m_Message;
        DownloadListen m_Download;
        AudioPlayListen m_AudioPlay;
        bool m_Inited;
        string m_UserID;
        ulong m_NextRequest = 1;
        VoiceMessage m_Recording;
        string m_PlayingPath;
        readonly Dictionary<ulong, MessageInfoBase> m_Messages = new Dictionary<ulong, MessageInfoBase>();

        public static IMAPI Instance() { return s_Instance ?? (s_Instance = new IMAPI()); }

        /// <summary>Forgets everything, as a fresh start of the app would.</summary>
        public static void Reset() { s_Instance = null; }

        public void SetLoginListen(LoginListen listen) { m_Login = listen; }
        public void SetChatRoomListen(ChatRoomListen listen) { m_ChatRoom = listen; }
        public void SetMessageListen(MessageListen listen) { m_Message = listen; }
        public void SetDownloadListen(DownloadListen listen) { m_Download = listen; }
        public void SetAudioPlayListen(AudioPlayListen listen) { m_AudioPlay = listen; }

        /// <summary>
        /// Any key and secret succeed here and nothing is contacted; the real SDK uses them to
        /// register the app with its service.
        /// </summary>
        public ErrorCode Init(string appKey, string appSecurity)
        {
            m_Inited = true;
            return ErrorCode.Success;
        }

        /// <summary>
        /// Password and token are ignored, and the login callback fires before Login returns, where
        /// the real SDK reports the outcome later from its server.
        /// </summary>
        public ErrorCode Login(string userID, string password, string token)
        {
            if (!m_Inited) return ErrorCode.NotInit;
            m_UserID = userID;
            if (m_Login != null) m_Login.OnLogin(ErrorCode.Success, userID);
            return ErrorCode.Success;
        }

        public ErrorCode Logout()
        {
            if (m_UserID == null) return ErrorCode.NotLogin;
            m_UserID = null;
            if (m_Login != null) m_Login.OnLogout();
            return ErrorCode.Success;
        }

        public ErrorCode JoinChatRoom(string chatRoomID)
        {
            if (m_UserID == null) return ErrorCode.NotLogin;
            if (m_ChatRoom != null) m_ChatRoom.OnJoinRoom(ErrorCode.Success, chatRoomID);
            return ErrorCode.Success;
        }

        public ErrorCode LeaveChatRoom(string chatRoomID)
        {
            if (m_UserID == null) return ErrorCode.NotLogin;
            if (m_ChatRoom != null) m_ChatRoom.OnLeaveRoom(ErrorCode.Success, chatRoomID);
            return ErrorCode.Success;
        }

        public ErrorCode SendTextMessage(string recvID, ChatType chatType, string text, ref ulong requestID)
        {
            if (m_UserID == null) return ErrorCode.NotLogin;
            requestID = m_NextRequest++;
            m_Messages[requestID] = new TextMessage { RequestID = requestID, ChatType = chatType, MessageType = MessageBodyType.TXT, SenderID = m_UserID, RecvID = recvID, Content = text };
            if (m_Message != null) m_Message.OnSendMessageStatus(requestID, ErrorCode.Success, false, 0, 0);
            return ErrorCode.Success;
        }

        /// <summary>Starts recording a voice message; StopAudioMessage sends it.</summary>
        public ErrorCode StartRecordAudioMessage(string recvID, ChatType chatType, ref ulong requestID)
        {
            if (m_UserID == null) return ErrorCode.NotLogin;
            if (m_Recording != null) return ErrorCode.StatusError;
            requestID = m_NextRequest++;
            m_Recording = new VoiceMessage { RequestID = requestID, ChatType = chatType, MessageType = MessageBodyType.Voice, SenderID = m_UserID, RecvID = recvID };
            return ErrorCode.Success;
        }

        public ErrorCode StopAudioMessage(string extraParam)
        {
            if (m_Recording == null) return ErrorCode.StatusError;
            VoiceMessage v = m_Recording;
            m_Recording = null;
            v.ExtraParam = extraParam;
            m_Messages[v.RequestID] = v;
            // Nothing is recorded here, so Duration stays 0, Text stays empty and the path names
            // no file; the real SDK records from the microphone.
            string path = "voice_" + v.RequestID;
            if (m_Message != null)
            {
                m_Message.OnStartSendAudioMessage(v.RequestID, ErrorCode.Success, v.Text, path, v.Duration);
                m_Message.OnSendAudioMessageStatus(v.RequestID, ErrorCode.Success, v.Text, path, v.Duration, false, 0, 0);
            }
            return ErrorCode.Success;
        }

        public ErrorCode CancleAudioMessage()
        {
            if (m_Recording == null) return ErrorCode.StatusError;
            m_Recording = null;
            return ErrorCode.Success;
        }

        public ErrorCode DownloadAudioFile(ulong requestID, string strSavePath)
        {
            MessageInfoBase msg;
            if (!m_Messages.TryGetValue(requestID, out msg) || !(msg is VoiceMessage)) return ErrorCode.ParamInvalid;
            // No file is written to strSavePath, yet the callback reports success, where the real
            // SDK downloads the audio first.
            if (m_Download != null) m_Download.OnDownload(ErrorCode.Success, msg, strSavePath);
            return ErrorCode.Success;
        }

        /// <summary>Plays until StopPlayAudio, which completes the playback.</summary>
        public ErrorCode StartPlayAudio(string path)
        {
            if (string.IsNullOrEmpty(path)) return ErrorCode.ParamInvalid;
            // Nothing is played; the path is only remembered, and completion is reported only
            // through StopPlayAudio, not when the audio would end.
            m_PlayingPath = path;
            return ErrorCode.Success;
        }

        public ErrorCode StopPlayAudio()
        {
            if (m_PlayingPath == null) return ErrorCode.StatusError;
            string path = m_PlayingPath;
            m_PlayingPath = null;
            if (m_AudioPlay != null) m_AudioPlay.OnPlayCompletion(ErrorCode.Success, path);
            return ErrorCode.Success;
        }

        public bool IsPlaying() { return m_PlayingPath != null; }

        /// <summary>Delivers a message from someone else, kept for DownloadAudioFile.</summary>
        public void Receive(MessageInfoBase message)
        {
            m_Messages[message.RequestID] = message;
            if (m_Message != null) m_Message.OnRecvMessage(message);
        }
    }

    public interface VoiceListen
    {
        void OnEvent(VoiceEvent eventType, ErrorCode errorCode, string channel, string param);
        void OnRequestRestAPI(int requestID, ErrorCode errorCode, string query, string result);
    }

    public class VoiceAPI
    {
        static VoiceAPI s_Instance;

        VoiceListen m_Listen;
        string m_Channel;
        int m_NextRequest = 1;

        public static VoiceAPI Instance() { return s_Instance ?? (s_Instance = new VoiceAPI()); }

        public static void Reset() { s_Instance = null; }

        public bool SpeakerMute { get; set; }

        public void SetCallback(VoiceListen listen) { m_Listen = listen; }

        public ErrorCode JoinChannelSingleMode(string userID, string channelID)
        {
            if (string.IsNullOrEmpty(userID) || string.IsNullOrEmpty(channelID)) return ErrorCode.ParamInvalid;
            m_Channel = channelID;
            if (m_Listen != null) m_Listen.OnEvent(VoiceEvent.JoinComplete, ErrorCode.Success, channelID, userID);
            return ErrorCode.Success;
        }

        public ErrorCode LeaveChannelAll()
        {
            if (m_Channel == null) return ErrorCode.StatusError;
            string channel = m_Channel;
            m_Channel = null;
            if (m_Listen != null) m_Listen.OnEvent(VoiceEvent.LeaveAllComplete, ErrorCode.Success, channel, "");
            return ErrorCode.Success;
        }

        /// <summary>Answers each REST request with an empty JSON object.</summary>
        public ErrorCode RequestRestApi(string command, string queryBody, ref int requestID)
        {
            if (string.IsNullOrEmpty(command)) return ErrorCode.ParamInvalid;
            requestID = m_NextRequest++;
            if (m_Listen != null) m_Listen.OnRequestRestAPI(requestID, ErrorCode.Success, queryBody, "{}");
            return ErrorCode.Success;
        }
    }
}
