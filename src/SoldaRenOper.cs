/*
 * Sends one-time funnel events from the mobile app to a server whose address is read from
 * config.ini. Start runs only for the matching release company on iOS or Android, keeps the object
 * across scene loads and runs DoInit. DoInit parses the config, fills the shared funnelPostDatas
 * with device fields, publishes Instance and reports events 101 and 102. The static
 * ReportFunnelData and SetFunnelPostData work only after Instance is set. Reporting copies event
 * fields into the same dictionary, signs its sorted pairs with MD5 and posts them as a form.
 */
using SimpleFramework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public class SoldaRenOper : MonoBehaviour
{
    public static SoldaRenOper Instance;
    const int appID = 0;
    const string appKey = "YOUR_APP_KEY";
	
	string funnelPostUrl;
	public Dictionary<string, object> funnelPostDatas = new Dictionary<string, object>();
	public static string cpsUploadAddr = "http://cps-upload.example/active.php";
	
    // Use this for initialization
    void Start ()
	{
        if (AppConst.ReleaseCompany != "SoldaRen") return;
        if (Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android) return;
        
		DontDestroyOnLoad(gameObject);
		StartCoroutine (DoInit ());
	}
	
	IEnumerator DoInit() 
	{
		WWW www = null;
		string configPath = System.IO.Path.Combine(Util.AppContentPath(), "config.ini");
        www = new WWW(configPath);
		// If the config cannot be loaded, DoInit stops here and Instance stays null, so later
		// report calls only log an error.
		yield return www;
		if (www.error != null) 
		{
			yield break;
		}
		
        MemoryStream ms =new MemoryStream(www.bytes);  
		StreamReader sr =new StreamReader(ms); 
        
		// Matches "key = value" lines, and the value ends at the first whitespace, so "Channel =
		// ab cd" yields channel "ab".
		Regex rex = new Regex(@"^\s*(\w+)\s*=\s*(\S+)");
		
        string content = sr.ReadLine();  
		while (content != null) 
		{  
			Match m = rex.Match(content);
			if (m.Success)
			{
				if (m.Groups [1].ToString().Equals("SoldaRenFunnelServer"))
				{
					funnelPostUrl = m.Groups[2].ToString();
				}
				else if (m.Groups [1].ToString().Equals("Channel"))
				{
					funnelPostDatas ["channel"] = m.Groups[2].ToString();
				}
			}
            content = sr.ReadLine();  
        }
        sr.Close();  
		ms.Close();
		
		if (www != null)
		{
        	www.Dispose();
		}

		funnelPostDatas ["appid"] = appID.ToString();
		funnelPostDatas ["plat"] = 2;
		funnelPostDatas ["did"] = PlatformCode.GetDeviceID();
		funnelPostDatas ["cid"] = "0";
		funnelPostDatas ["uid"] = "0";
		funnelPostDatas ["idfa"] = PlatformCode.GetIDFA();
		funnelPostDatas ["dtype"] = SystemInfo.deviceModel.ToString().Replace(" ", string.Empty);
		funnelPostDatas ["os"] = SystemInfo.operatingSystem.Replace(" ", string.Empty);
		
		// Set only after the shared fields are filled, so static calls made before this point are
		// rejected instead of posting partial data.
		Instance = this;
		
		ReportFunnelData (101, "clickIcon", "0", "0");
		ReportFunnelData (102, "beginextra", "0", "0");
        // The install upload goes out at most once per persisted data, because the request is not
        // awaited and the flag is stored right after it starts.
        if (Util.GetAppPersistData("cpsupload") == null)
        {
            string cpsUploadReq = string.Format(cpsUploadAddr + "?did={0}&mac={1}&ifa={2}&dtype={3}", PlatformCode.GetDeviceID(), TL_MD5.Encrypt(PlatformCode.GetMAC(), 32), PlatformCode.GetIDFA(), SystemInfo.deviceModel);
            WWW cpsResp = new WWW(cpsUploadReq);
            Util.SetAppPersistData("cpsupload", "1");
        }
	}
	
	public static void SetFunnelPostData(string key, object value)
	{
        if (AppConst.ReleaseCompany != "SoldaRen") return;
        if (Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android) return;
        
        if (Instance)
		{
			Instance.funnelPostDatas [key] = value;
		}
		else
		{
			Debug.LogError ("no wind playoper component");
		}
	}
	public static void ReportFunnelData(int eventID, string eventName, string other1, string other2)
	{
        if (AppConst.ReleaseCompany != "SoldaRen") return;
        if (Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android) return;
        
        if (Instance)
		{
			Instance.StartCoroutine(Instance.DoReportFunnelData(eventID, eventName, other1, other2));
		}
		else
		{
			Debug.LogError ("no wind playoper component");
		}
	}
	
    /// <summary>
    /// Reused sort buffer, so funnelPostDatas must hold no more than 20 keys for CopyTo to fit.
    /// </summary>
    string[] keyToSort = new string[20];
    StringBuilder sb = new StringBuilder();
	public IEnumerator DoReportFunnelData(int eventID, string eventName, string other1, string other2)
	{
		string logkey = "SoldaRenFunelLog_" + eventID;
		// A stored log key means this event ID was already posted, so each ID is reported only
		// once per persisted data.
		if (Util.GetAppPersistData(logkey) != null)
        {
			yield break;
		}
		
        if (other1.Length == 0)
        {
            other1 = "0";
        }
        if (other2.Length == 0)
        {
            other2 = "0";
        }
		funnelPostDatas["event"] = eventID;
        funnelPostDatas["tagname"] = eventName;
        funnelPostDatas["other_1"] = other1;
        funnelPostDatas["other_2"] = other2;

        funnelPostDatas.Keys.CopyTo(keyToSort, 0);
        // Sorting only the filled range gives a fixed key order for the signature. For example,
        // keys uid=0 and appid=0 build "appid=0&uid=0&" before the app key is appended and hashed.
        Array.Sort(keyToSort, 0, funnelPostDatas.Count);

		WWWForm form = new WWWForm();
		sb.Length = 0;
		for (int i = 0; i < funnelPostDatas.Count; i++)
		{
			string keyStr = keyToSort[i];
			object valueObj = funnelPostDatas[keyToSort[i]];
			sb.Append(keyStr);
			sb.Append("=");
			sb.Append(valueObj);
			sb.Append("&");
			if (valueObj is string)
			{
				form.AddField(keyStr, valueObj.ToString());
			}
			else
			{
				// Non-string values, such as plat 2 or event 101, are sent as integers.
				form.AddField(keyStr, Convert.ToInt32(valueObj));
			}
		}
		
		sb.Append(appKey);
		string sign = TL_MD5.Encrypt(sb.ToString(), 32);
		form.AddField("sign", sign);
		
		yield return StartCoroutine(DoPostFunnelData(funnelPostUrl, form));
		
        // Reached after the post finishes, whether or not the post logged an error, so a failed
        // send still marks the event as done.
        Util.SetAppPersistData(logkey, "1");
	}
	
	IEnumerator DoPostFunnelData(string url, WWWForm form)
	{
		WWW funnelResp = new WWW (url, form);
		yield return funnelResp;
		if (funnelResp.isDone && funnelResp.error != null)
		{
			Debug.LogError(funnelResp.error);
		}
	}
}
