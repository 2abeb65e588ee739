/*
 * Tests the platform glue between native callbacks, Lua, configuration files and report uploads,
 * each test inside its own temporary folder. The constructor points the streaming-assets and
 * persistent-data paths at that folder and clears the recorded Android calls. Dispose restores the
 * platform and release-company settings and deletes the folder. The upload test runs a local HTTP
 * listener on a free port and uses Wait to step frames until the expected requests and persisted
 * log entries appear.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LuaInterface;
using SimpleFramework;
using UnityEngine;
using Xunit;

public class PlatformTests : EngineTest
{
    /// <summary>
    /// A new folder name per test instance keeps files from different tests apart.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), "platform-" + Guid.NewGuid().ToString("N"));

    public PlatformTests()
    {
        Application.streamingAssetsPath = Path.Combine(root, "StreamingAssets");
        Application.persistentDataPath = Path.Combine(root, "persistent");
        Directory.CreateDirectory(Application.streamingAssetsPath);
        AndroidJavaObject.Calls.Clear();
    }

    public override void Dispose()
    {
        base.Dispose();
        // Tests change these statics, and without this reset later tests would keep the Android
        // platform.
        Application.platform = RuntimePlatform.LinuxPlayer;
        AppConst.ReleaseCompany = "";
        Directory.Delete(root, true);
    }

    [Fact]
    public void LuaReadsTheDeviceAndStartsAWeChatPayThroughPlatformCode()
    {
        SystemInfo.batteryLevel = 0.5f;
        SystemInfo.deviceModel = "Pixel 3";
        var mgr = new LuaScriptMgr();
        PlatformCodeWrap.Register(mgr.L);

        object[] r = mgr.DoString(@"PlatformCode.PayWeiXin('prepay1', '1700000000', 'nonce')
            return PlatformCode.GetBatteryNum(), PlatformCode.GetDeviceModel(), PlatformCode.GetAndroidPakSignatureInfo(),
                pcall(PlatformCode.GetOS, 'extra')");

        // A battery level of 0.5 is reported as 50. pcall returns false because GetOS rejects the
        // extra argument, and Take(4) drops the error message that comes with it.
        Assert.Equal(new object[] { 50.0, "Pixel 3", "", false }, r.Take(4));
        // The pay call creates the native message receiver as a game object of that name and
        // records its call through the Android bridge.
        Assert.NotNull(NativeMsgRecive.instance);
        Assert.Equal("NativeMsgRecive", NativeMsgRecive.instance.gameObject.name);
        Assert.Contains("com.tina.thirdpay.ThirdPayManager.ReqWXPay", AndroidJavaObject.Calls);
    }

    [Fact]
    public void ConfigParsesKeyValueLinesAndSavesThemBack()
    {
        string path = Path.Combine(root, "cfg", "game.cfg");
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // Lines split at the first '=' only and values are trimmed, so the url keeps its query.
        // Lines with no key, no '=' or an empty trimmed value are dropped, and the later server
        // line replaces the first, which leaves two keys.
        File.WriteAllLines(path, new[] { "server=a", "url = http://h/x?a=b", "empty=", "blank= ", "=novalue", "noequals", "server = b" });

        var cfg = new SimpleGameConfig(path);
        var keys = new List<string>();
        Assert.Equal(2, cfg.GetAllKeys(keys));
        Assert.Equal("b", cfg["server"]);
        Assert.Equal("http://h/x?a=b", cfg.GetValue("url"));
        Assert.Equal("none", cfg.GetValue("blank", "none"));

        cfg["channel"] = "c1";
        cfg.Save();
        // Opened with true, the saved values are read, but a Save from this instance does not
        // change what a plain open reads back, as the c1 check shows.
        var again = new SimpleGameConfig(path, true);
        Assert.Equal("c1", again["channel"]);
        Assert.Equal("b", again["server"]);
        again["channel"] = "c2";
        again.Save();
        Assert.Equal("c1", new SimpleGameConfig(path)["channel"]);

        // A bare file name resolves against the current directory, which is process-wide, so it is
        // switched to the temp folder and restored in finally.
        string cwd = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(root);
        try
        {
            var bare = new SimpleGameConfig("bare.cfg");
            bare["channel"] = "c3";
            bare.Save();
            Assert.Equal("c3", new SimpleGameConfig("bare.cfg")["channel"]);
        }
        finally
        {
            Directory.SetCurrentDirectory(cwd);
        }
    }

    [Fact]
    public void CommonJsonMessagesAndFailedTransactionsReachLua()
    {
        var mgr = new LuaScriptMgr();
        // These Lua globals are defined before the receiver exists; its message handlers call
        // these two functions.
        mgr.DoString(@"GameManager = { OnNativeCommonJsonMsg = function(j) common = j end }
            IOSPay = { ClearCurTransID = function() cleared = true end }");
        NativeMsgRecive.Create();
        GameObject receiver = GameObject.Find("NativeMsgRecive");
        // SendMessage reaches the receiver's methods by name, and TransactionFailed leads to
        // ClearCurTransID.
        receiver.SendMessage("OnCommonJsonMsg", "{\"type\":\"share\"}");
        receiver.SendMessage("TransactionFailed", "");
        Assert.Equal(new object[] { "{\"type\":\"share\"}", true }, mgr.DoString("return common, cleared"));
    }

    [Fact]
    public void FunnelReportsArePostedSignedOnceEachToTheConfiguredServer()
    {
        // Port 0 lets the OS pick a free port, which is freed again and handed to HttpListener.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + port + "/");
        http.Start();
        var got = new ConcurrentQueue<string>();
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    HttpListenerContext c = http.GetContext();
                    // Each request is recorded as its path plus the body when it has one, or the
                    // query string when it does not. The queue is concurrent because this thread
                    // fills it.
                    got.Enqueue(c.Request.Url.AbsolutePath + " " + (c.Request.HasEntityBody ? new StreamReader(c.Request.InputStream).ReadToEnd() : c.Request.Url.Query));
                    c.Response.Close();
                }
            }
            catch (Exception) { }
        }) { IsBackground = true }.Start();

        try
        {
            File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "config.ini"),
                "SoldaRenFunnelServer = http://127.0.0.1:" + port + "/funnel\nChannel = ch01\n");
            SoldaRenOper.cpsUploadAddr = "http://127.0.0.1:" + port + "/cps";
            // These settings enable the reporting path; the funnel server and the channel come
            // from the config.ini written above.
            Application.platform = RuntimePlatform.Android;
            AppConst.ReleaseCompany = "SoldaRen";
            SystemInfo.deviceModel = "Pixel 3";
            var mgr = new LuaScriptMgr();
            SoldaRenOperWrap.Register(mgr.L);

            // Adding the component sends the upload request and reports 101 and 102, each leaving
            // a persisted log entry, so the wait is for three requests and both entries.
            new GameObject("oper").AddComponent<SoldaRenOper>();
            Wait(() => got.Count >= 3 && Util.GetAppPersistData("SoldaRenFunelLog_101") != null && Util.GetAppPersistData("SoldaRenFunelLog_102") != null);
            // Event 101 was already reported, so this call sends nothing. The 103 call from Lua is
            // the fourth and last request.
            SoldaRenOper.ReportFunnelData(101, "clickIcon", "0", "0");
            mgr.DoString("SoldaRenOper.ReportFunnelData(103, 'login', '', '')");
            Wait(() => Util.GetAppPersistData("SoldaRenFunelLog_103") != null);

            string[] reqs = got.ToArray();
            Assert.Equal(4, reqs.Length);
            Assert.Single(reqs, r => r.StartsWith("/cps ?did=") && r.Contains("&dtype=Pixel 3".Replace(" ", "%20")));
            // Funnel bodies are form encoded: the eight-character "/funnel " prefix is cut, '+'
            // turns back into a space, and the rest is unescaped.
            string[] funnel = reqs.Where(r => r.StartsWith("/funnel ")).Select(r => Uri.UnescapeDataString(r.Substring(8).Replace('+', ' '))).ToArray();
            Assert.Single(funnel, f => f.Contains("event=101&") && f.Contains("tagname=clickIcon"));
            string login = Assert.Single(funnel, f => f.Contains("event=103&"));
            Assert.Contains("other_1=0&", login);
            Assert.Contains("channel=ch01&", login);
            // The sign is the MD5 of the other fields sorted by key, "k=v&" each, with the app key after.
            var fields = login.Split('&').Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]);
            // For example, fields a=1 and b=2 give "a=1&b=2&" before the key is appended.
            string signed = string.Concat(fields.Keys.Where(k => k != "sign").OrderBy(k => k, StringComparer.Ordinal).Select(k => k + "=" + fields[k] + "&"));
            Assert.Equal(TL_MD5.Encrypt(signed + "YOUR_APP_KEY", 32), fields["sign"]);
        }
        finally
        {
            http.Stop();
        }
    }

    static void Wait(Func<bool> until)
    {
        // Polls up to 600 frames with a 5 ms sleep each, so background requests can finish. It
        // does not fail on timeout; the assertions after it do.
        for (int i = 0; i < 600 && !until(); i++)
        {
            Host.RunFrames(1);
            Thread.Sleep(5);
        }
    }
}
