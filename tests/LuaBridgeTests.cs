/*
 * Exercises the Lua bridge end to end: a bound component's fields and methods, the errors a Wrap
 * raises, values passed both ways, GameManager's start running the entry script, the GC worker,
 * object traces and native messages. The constructor installs an OnUnknownGlobal hook that
 * registers EffectCameraWrap the first time a script names EffectCamera. Dispose removes the hook,
 * because it is static and would otherwise reach later tests. Each test uses the one LuaScriptMgr
 * field made for its instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using LuaInterface;
using UnityEngine;
using Xunit;

/// <summary>
/// The Lua bridge on KeraLua: a bound class used from a script, the errors the Wraps raise, the
/// start's entry script, the GC worker and the object traces.
/// </summary>
public class LuaBridgeTests : EngineTest
{
    public enum TestEnum { A, B }

    readonly LuaScriptMgr lua = new LuaScriptMgr();

    public LuaBridgeTests()
    {
        // The hook receives the state and the missing global's name; every other name is left
        // unbound.
        LuaScriptMgr.OnUnknownGlobal = (L, name) => { if (name == "EffectCamera") EffectCameraWrap.Register(L); };
    }

    public override void Dispose()
    {
        LuaScriptMgr.OnUnknownGlobal = null;
        base.Dispose();
    }

    string ErrorOf(string chunk, params object[] args)
    {
        // The chunk becomes the body of a function taking cam, so the error is raised at call time
        // and f.Call's exception carries its message.
        LuaFunction f = (LuaFunction)lua.DoString("return function(cam) " + chunk + " end")[0];
        return Assert.Throws<LuaScriptException>(() => f.Call(args)).Message;
    }

    [Fact]
    public void AScriptReadsAndWritesABoundFieldAndCallsItsMethods()
    {
        GameObject go = new GameObject("fx");
        EffectCamera cam = go.AddComponent<EffectCamera>();
        EffectCamera other = new GameObject("other").AddComponent<EffectCamera>();
        LuaFunction f = (LuaFunction)lua.DoString(@"
            return function(cam, same, other)
                local before = cam.isInitialized
                cam.isInitialized = true
                return before, cam.isInitialized, tostring(EffectCamera.GetClassType()),
                    cam == same, rawequal(cam, same), cam == other, cam.goCamera
            end")[0];
        object[] r = f.Call(cam, cam, other);
        // cam == same and rawequal both hold, so passing the same C# object twice gives one Lua
        // value; an unset goCamera reads as nil.
        Assert.Equal(new object[] { false, true, "EffectCamera", true, true, false, null }, r);
        Assert.True(cam.isInitialized);

        // A UnityEngine.Object assigned from Lua arrives as itself; a destroyed one reads as nil.
        GameObject target = new GameObject("target");
        LuaFunction assign = (LuaFunction)lua.DoString("return function(cam, go) cam.goCamera = go return cam.goCamera == nil end")[0];
        Assert.Equal(new object[] { false }, assign.Call(cam, target));
        Assert.Same(target, cam.goCamera);
        // DestroyImmediate destroys the object at once with no frame needed, so the nil check
        // right after already sees it.
        UnityEngine.Object.DestroyImmediate(target);
        Assert.Equal(new object[] { true }, ((LuaFunction)lua.DoString("return function(cam) return cam.goCamera == nil end")[0]).Call(cam));
    }

    [Fact]
    public void TheWrapsErrorsReachTheScriptAndTheCodeAfterThemDoesNotRun()
    {
        EffectCamera cam = new GameObject("fx").AddComponent<EffectCamera>();
        Assert.Contains(":1: EffectCamera class does not have a constructor function", ErrorOf("EffectCamera.New()"));
        // __eq called with one argument is rejected, and the message gives the expected count of
        // 2.
        Assert.Contains("no overload for method takes '1' arguments (expects 2)", ErrorOf("return EffectCamera.__eq(cam)", cam));
        // The getters check their receiver: a class table is an unknown member, nil is a nil access.
        Assert.Contains("unknown member name isInitialized", ErrorOf("return EffectCamera.isInitialized"));
        Assert.Contains("attempt to index isInitialized on a nil value", ErrorOf("return EffectCamera.__index(nil, 'isInitialized')"));
        // The assignment goes through __newindex(table, key, value), so the wrong value is
        // reported as argument 3.
        Assert.Contains("boolean expected at argument 3, got number", ErrorOf("cam.isInitialized = 1", cam));
        Assert.Contains("field or property noSuch does not exist", ErrorOf("cam.noSuch = 1", cam));
        // None of the failed assignments changed the field.
        Assert.False(cam.isInitialized);

        // A C# caller gets the Lua error as an exception, and pcall in Lua catches it.
        Assert.Contains("boom", Assert.Throws<LuaScriptException>(() => lua.DoString("error('boom')")).Message);
        // pcall returns false for the failed New, and the parentheses keep only that first result.
        Assert.Equal(new object[] { false }, lua.DoString("return (pcall(EffectCamera.New))"));
    }

    [Fact]
    public void ValuesCrossBothWays()
    {
        // Lua numbers come back as double, tables as LuaTable, functions as LuaFunction and nil as
        // null.
        object[] r = lua.DoString("return 2, 2.5, 'a', {1, 2}, nil, function() return 7 end");
        Assert.Equal(2.0, r[0]);
        Assert.Equal(2.5, r[1]);
        Assert.Equal("a", r[2]);
        Assert.IsType<LuaTable>(r[3]);
        Assert.Null(r[4]);
        Assert.Equal(new object[] { 7.0 }, ((LuaFunction)r[5]).Call());
        LuaFunction echo = (LuaFunction)lua.DoString("return function(...) return ... end")[0];
        Vector3 v = new Vector3(1, 2, 3);
        Color c = new Color(0.5f, 0, 0, 1);
        int[] arr = { 4, 5 };
        // Structs, booleans and enums come back equal, and the array comes back as the very same
        // instance.
        r = echo.Call(v, c, arr, true, TestEnum.B);
        Assert.Equal(new object[] { v, c, true, TestEnum.B }, new[] { r[0], r[1], r[3], r[4] });
        Assert.Same(arr, r[2]);
        LuaFunction pick = (LuaFunction)lua.DoString("return function(v, c) return v.z, c.r end")[0];
        // Inside Lua, Vector3 and Color fields read as plain numbers.
        Assert.Equal(new object[] { 3.0, 0.5 }, pick.Call(v, c));
    }

    [Fact]
    public void TheStartRunsTheEntryScriptWhichUsesABoundClass()
    {
        Application.dataPath = Path.Combine(AppContext.BaseDirectory, "data");
        // Without the hook, EffectCamera has to come through the start's own binding, whose log
        // line is checked below.
        LuaScriptMgr.OnUnknownGlobal = null;
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "decompressed.record"), "1"); // unpacked at an earlier launch
        new GameObject("GameManager").AddComponent<SimpleFramework.Manager.GameManager>();
        Host.RunFrames(2);
        Assert.Contains("Log: bound class: EffectCamera", Logs);
        // The entry script's failed New is logged.
        Assert.Contains(Logs, l => l.EndsWith("EffectCamera class does not have a constructor function"));
        // GetLuaFunction follows dotted names through tables and returns null for a missing one.
        Assert.NotNull(LuaScriptMgr.Instance.GetLuaFunction("GameManager.OnMemoryWarning"));
        Assert.Null(LuaScriptMgr.Instance.GetLuaFunction("GameManager.Missing"));
        // require reads from the Lua root too.
        string dir = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(dir, "mod.lua"), "return 42");
        // Setting LuaRoot makes require look in the temporary folder.
        LuaScriptMgr.Instance.LuaRoot = dir;
        Assert.Equal(new object[] { 42.0 }, LuaScriptMgr.Instance.DoString("return (require 'mod')"));
        Directory.Delete(dir, true);
    }

    [Fact]
    public void TheGCWorkerStepsTheCollectorBetweenCullAndRender()
    {
        MainCamera().AddComponent<LuaGCAsync>();
        // The table is unreachable as soon as it is made, so only a collector step can run its
        // __gc.
        lua.DoString("setmetatable({}, { __gc = function() collected = true end })");
        Host.RunFrames(60);
        // Sixty frames give at least 59 steps, close to one per frame.
        Assert.True(lua.gcSteps >= 59);
        Assert.Equal(new object[] { true }, lua.DoString("return collected"));
    }

    /// <summary>
    /// NoInlining keeps the object made here out of the test's own stack frame, so GC.Collect can
    /// free it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static void TraceGarbage() { ObjectTraceManager.AddTrace("gone", new object()); }

    [Fact]
    public void ObjectTracesListTheLiveObjectsAfterLuasMemoryWarning()
    {
        lua.DoString("warned = 0 GameManager = { OnMemoryWarning = function() warned = warned + 1 end }");
        ObjectTraceManager.Reset();
        GameObject hero = new GameObject("hero");
        List<int> list = new List<int>();
        ObjectTraceManager.AddTrace("player", hero);
        ObjectTraceManager.AddTrace("a list", list);
        TraceGarbage();
        GC.Collect();
        GC.WaitForPendingFinalizers();
        // Snapshot lists the live traces in the order they were added, as name|object text, and
        // the collected one is gone. The file holds the same lines sorted, with 'a list' first.
        // Each of the two snapshots calls the scripts' OnMemoryWarning once, which makes warned 2.
        Assert.Equal(new[] { "player|hero", "a list|" + list }, ObjectTraceManager.Snapshot("op"));
        string path = Path.Combine(Path.GetTempPath(), "traces-" + Guid.NewGuid() + ".txt");
        ObjectTraceManager.SnapshotToFile(path);
        Assert.Equal(new[] { "a list|" + list, "player|hero" }, File.ReadAllLines(path));
        File.Delete(path);
        Assert.Equal(new object[] { 2.0 }, lua.DoString("return warned"));
        GC.KeepAlive(hero);
    }

    [Fact]
    public void NativeMessagesReachTheirLuaFunctions()
    {
        // Create sets the static instance used below.
        NativeMsgRecive.Create();
        NativeMsgRecive.instance.OnPayNativeResult("{}");
        // With no GameManager table defined yet, the pay result only logs an error.
        Assert.Contains("Error: GameManager.OnPayAppResult not found", Logs);
        lua.DoString(@"got = {} GameManager = { OnMemoryWarning = function() got[#got + 1] = 'warn' end,
            OnPayAppResult = function(json) got[#got + 1] = json end }
            IOSPay = { BeginPayment = function(r) got[#got + 1] = r end }");
        NativeMsgRecive.instance.DidReceiveMemoryWaring();
        NativeMsgRecive.instance.OnPayNativeResult("{\"ok\":1}");
        // ProvideContent arrives by SendMessage, and both the Lua log and the log check show it
        // delivering the receipt to IOSPay.BeginPayment.
        NativeMsgRecive.instance.SendMessage("ProvideContent", "receipt");
        Assert.Equal(new object[] { "warn", "{\"ok\":1}", "receipt" }, lua.DoString("return table.unpack(got)"));
        Assert.Contains("Log: ProvideContent : receipt", Logs);
    }
}
