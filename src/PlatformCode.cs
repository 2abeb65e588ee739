/*
 * Wraps device and platform queries for a Unity game and keeps a small key=value text config.
 * PlatformCode's Android helpers either read the current UnityPlayer activity on each call or
 * reuse one cached in a static field that Prepare fills on first use. SimpleGameConfig loads its
 * file once in the constructor into a dictionary, lets callers read and change entries in memory,
 * and only writes them back when Save is called on an instance that is not read-only.
 */
using UnityEngine;
using System.Text;
using System.IO;
using SimpleFramework;
using PureMVC.Interfaces;
using System;
using System.Collections.Generic;

public class PlatformCode
{
    /// <summary>
    /// Cached UnityPlayer currentActivity, filled lazily by Prepare and shared by every method that
    /// calls Prepare; it stays null until the first such call.
    /// </summary>
    private static AndroidJavaObject javaActivity = null;

    public static void XiaoQi_InitWithLogin()
    {
    }

    public static void XiaoQi_Logout()
    {
    }

    public static void XiaoQi_Report(string jsonStr)
    {
    }

    public static void XiaoQi_Pay(string jsonStr)
    {
    }

    public static void HANGUO_IOS_InitSDK(int appno, string appkey, int market_type, string game_ver, bool is_dev)
    {

    }

    public static void HANGUO_CallAPI(string apiName, string param)
    {

    }

    public static void GameCat_InitWithLogin()
    {
    }

    public static void GameCat_Logout()
    {
    }

    public static void GameCat_Report(string jsonStr)
    {
    }

    public static void GameCat_Pay(string jsonStr)
    {
    }

    public static void Yun_DoLogin()
    {
    }

    public static void Yun_DoLogout()
    {
    }

    public static void Yun_Report(string jsonStr)
    {
    }

    public static void Yun_DoAddOrder(string jsonStr)
    {
    }

    public static void Yun_DoPay(string jsonStr)
    {
    }

    public static void UM_DoLogin()
    {
    }

    public static void UM_DoLogout()
    {
    }

    public static void UM_Report(string jsonStr)
    {
    }

    public static void UM_DoPay(string jsonStr)
    {
    }

    public static void TS_DoLogin()
    {
    }

    public static void TS_DoLogout()
    {
    }

    public static void TS_DoExit()
    {
    }

    public static void TS_Report(string jsonStr)
    {
    }

    public static void TS_DoPay(string jsonStr)
    {
    }

    public static void YueNanLogin()
    {

    }

    public static void YueNanPay(string sid, string pid, string amount, string addInfo)
    {

    }

    public static void YueNanCS(string roleName, string level, string guild, string content, string serverID)
    {

    }

    public static void YueNanLogout()
    {

    }

    public static void CMGE_DoLogin()
    {

    }

    public static void CMGE_DoPay(string jsonStr)
    {

    }

    public static void CMGE_IOSAppFlyEvent(string e, string json)
    {

    }

    public static void XueGao_Init(string gameName, string appId, string gameKey, string version)
    {
    }

    public static void XueGao_ShowLogin()
    {
    }

    public static void XueGao_ShowLogout()
    {
    }

    public static void XueGao_BeginPay(string mappingId, string productName, string serverName, string roleName, string orderId, string notifyUrl, string extraParam)
    {
    }

    public static void TalkingDataSDK_OnInit(string appKey, string chanelId)
    {
    }

    public static void TalkingDataSDK_OnRegister(string uin)
    {
    }

    public static void TalkingDataSDK_OnLogin(string uin)
    {
    }

    public static void TalkingDataSDK_OnPay(string uin, string orderId, int amount, string currencyType, string payType)
    {
    }

    public static void TuneSDK_Init(string advertiserId, string conversionKey)
    {
    }

    public static void TuneSDK_SetAutomateIapEvent(bool automate)
    {
    }

    public static void TuneSDK_Login(string userId)
    {
    }

    public static void TuneSDK_MeasureSession()
    {
    }

    public static void TuneSDK_Purchase(string userId, string orederId, float price, string currencyCode)
    {
    }
    /// <summary>
    /// Looks up the activity only while the cache is null, so later calls reuse the same Java
    /// object instead of crossing the JNI bridge again.
    /// </summary>
    private static void Prepare()
    {
        if (javaActivity == null)
        {
            AndroidJavaClass jc		        = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            javaActivity				    = jc.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }
    /// <summary>
    /// Fetches the activity afresh rather than through Prepare, asks PackageManager for the app's
    /// own package info with the GET_SIGNATURES flag, and hashes the first signature's char string
    /// with TL_MD5; an app with no signatures yields an empty string.
    /// </summary>
    public static string GetAndroidPakSignatureInfo()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        AndroidJavaObject package_manager = jo.Call<AndroidJavaObject>("getPackageManager");
        int GET_SIGNATURES = package_manager.GetStatic<int>("GET_SIGNATURES");
        string packageName = jo.Call<string>("getPackageName");
        AndroidJavaObject package_info = package_manager.Call<AndroidJavaObject>("getPackageInfo", packageName, GET_SIGNATURES);

        AndroidJavaObject[] signatures = package_info.Get<AndroidJavaObject[]>("signatures");
        if (signatures != null && signatures.Length > 0)
        {
            string str = signatures[0].Call<string>("toCharsString");
            return TL_MD5.Encrypt(str, 32);

        }
        return string.Empty;
    }

    /// <summary>
    /// Unity reports battery level as a 0 to 1 fraction and uses -1 when it is unknown, so the
    /// result is a truncated percentage (0.755 becomes 75) or -100 when unavailable.
    /// </summary>
    public static int GetBatteryNum()
    {
        return (int)(SystemInfo.batteryLevel * 100);
    }

    /// <summary>
    /// Prepare must run first so the cached activity is not null; the call then invokes a Java
    /// instance method of this exact name on the activity and throws if the activity class does not
    /// define it.
    /// </summary>
    public static int GetTotalMemInKB()
    {
        Prepare();
        return javaActivity.Call<int>("GetTotalMemInKB");
    }

    /// <summary>
    /// Uses the same cached activity as GetTotalMemInKB, so it depends on the activity class
    /// exposing a GetConnectionInfo method that returns an int.
    /// </summary>
    public static int GetConnectionInfo()
    {
        Prepare();
        return javaActivity.Call<int>("GetConnectionInfo");
    }

    public static string GetDeviceID()
    {
        AndroidJavaObject activity = Util.GetAndroidActivity();
        // "phone" is the Android service name for TelephonyManager, and getDeviceId may return
        // null, which is mapped to a fixed placeholder string below.
        AndroidJavaObject telephonyManager = activity.Call<AndroidJavaObject>("getSystemService", "phone");

        string deviceId = telephonyManager.Call<string>("getDeviceId");

        if (deviceId == null)
            return "unknow";

        return deviceId;
    }

    public static string GetIDFA()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }

    public static string GetIDFV()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }

    public static string GetDeviceModel()
    {
        return SystemInfo.deviceModel;
    }

    public static string GetOS()
    {
        return SystemInfo.operatingSystem;
    }

    /// <summary>
    /// Reads the first line of the wlan0 sysfs address file; a missing or unreadable file is logged
    /// and reported as a placeholder string rather than thrown.
    /// </summary>
    public static string GetMAC()
    {
        try
        {
            FileStream fileStream = new FileStream("/sys/class/net/wlan0/address", FileMode.Open, FileAccess.Read);
            StreamReader streamReader = new StreamReader(fileStream);
            string mac = streamReader.ReadLine();
            if (mac != null)
                return mac;
            else
                return "unknow";
        }
        catch (System.Exception e)
        {
            Debug.LogError("get mac error " + e);
            return "unkonwn";
        }
    }

    public static  void PayWeiXin(string prepayID, string timeStamp, string nonceStr)
    {
        // NativeMsgRecive.Create is called before the Java static ReqWXPay receives the prepay ID,
        // timestamp and nonce.
        NativeMsgRecive.Create();
        AndroidJavaClass androidJava = new AndroidJavaClass("com.tina.thirdpay.ThirdPayManager");
        androidJava.CallStatic("ReqWXPay", prepayID, timeStamp, nonceStr);
    }

    public static void PayAli(string orderInfo)
    {

    }
}

/// <summary>
/// In-memory view of a text file of key=value lines; edits only reach disk through Save.
/// </summary>
public class SimpleGameConfig
{
    private string _path = string.Empty;
    private bool _readOnly = true;
    private Dictionary<string, string> _fields = new Dictionary<string, string>();
    /// <summary>
    /// Shared by every instance, which is why Save clears its length before building the file text.
    /// </summary>
    private static System.Text.StringBuilder s_strBuilder = new System.Text.StringBuilder();

    public SimpleGameConfig(string path, bool readOnly = false)
    {
        _path = path;
        _readOnly = readOnly;

        Parse();
    }

    /// <summary>
    /// Splits each line at its first '=', so "a=b=c" gives key "a" and value "b=c"; lines with no
    /// '=', a leading '=' or a trailing '=' are skipped, a missing file leaves the config empty,
    /// and a repeated key keeps its last value.
    /// </summary>
    private void Parse()
    {
        _fields.Clear();
        if (!File.Exists(_path))
        {
            return;
        }

        string[] lines = File.ReadAllLines(_path);
        foreach (string line in lines)
        {
            int idx = line.IndexOf('=');
            if (idx <= 0 || idx >= line.Length - 1)
            {
                continue;
            }
            string key = line.Substring(0, idx);
            string value = line.Substring(idx + 1, line.Length - idx - 1);
            SetValue(key, value);
        }
    }

    /// <summary>
    /// Both parts are trimmed, and an empty key or an empty value is ignored, so setting a blank
    /// value leaves any existing entry unchanged rather than clearing it.
    /// </summary>
    public void SetValue(string key, string value)
    {
        key = key.Trim();
        if (key.Length < 1)
        {
            return;
        }

        value = value.Trim();
        if (value.Length < 1)
        {
            return;
        }

        _fields[key] = value;
    }

    public string GetValue(string key, string defaultValue = "")
    {
        if (_fields.ContainsKey(key))
        {
            return _fields[key];
        }

        return defaultValue;
    }

    /// <summary>
    /// Reading a missing key through the indexer yields an empty string, and writing goes through
    /// SetValue's trimming and blank filtering.
    /// </summary>
    public string this[string key]
    {
        get { return GetValue(key, string.Empty); }
        set { SetValue(key, value); }
    }

    /// <summary>
    /// Appends to the caller's list without clearing it, so the returned count includes any entries
    /// the list already held.
    /// </summary>
    public int GetAllKeys(List<string> keyList)
    {
        foreach (var kvp in _fields)
        {
            keyList.Add(kvp.Key);
        }

        return keyList.Count;
    }

    /// <summary>
    /// Read-only instances return without touching disk; otherwise the old file is deleted, its
    /// directory created if needed, and every entry rewritten.
    /// </summary>
    public void Save()
    {
        if (_readOnly)
            return;

        if (File.Exists(_path))
            File.Delete(_path);

        string dir = Path.GetDirectoryName(_path);
        if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }

        s_strBuilder.Length = 0;
        foreach (var kvp in _fields)
        {
            // Writes "key = value" with spaces, which Parse trims away again, so a saved file
            // loads back to the same entries.
            s_strBuilder.AppendFormat("{0} = {1}", kvp.Key, kvp.Value);
            s_strBuilder.AppendLine();
        }
        File.WriteAllText(_path, s_strBuilder.ToString());
    }
}
