/*
 * Checks that GameManager's start leaves the Lua state binding Wraps when a script first names a
 * type, and that the nav agent's Wrap moves the agent. The first test points the data path at the
 * build's data folder and marks the persistent folder as already unpacked. It then runs two frames
 * of the start before using LuaScriptMgr.Instance.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Scripts bind types on first use: the start joins LuaBinder to the Lua state's unknown-name hook.
/// </summary>
public class LuaBinderTests : EngineTest
{
    [Fact]
    public void AScriptGetsATypeOnFirstUseOnceAndAnUnknownNameStaysNil()
    {
        Application.dataPath = Path.Combine(AppContext.BaseDirectory, "data");
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        // The record holding 1 marks the data as unpacked at an earlier launch.
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "decompressed.record"), "1");
        new GameObject("GameManager").AddComponent<SimpleFramework.Manager.GameManager>();
        Host.RunFrames(2);
        Assert.Contains(Logs, l => l.StartsWith("Log: made New Game Object"));
        LuaScriptMgr lua = LuaScriptMgr.Instance;
        object[] r = lua.DoString(@"
            return tostring(UnityEngine.UI.Toggle.GetClassType()), UnityEngine.KeyCode.Space == UnityEngine.KeyCode.IntToEnum(32),
                UnityEngine.NoSuchType == nil, NoSuchGlobal == nil, LiteNavMeshAngent.New ~= nil");
        // An unknown name under UnityEngine and an unknown global both read as nil instead of
        // raising an error.
        Assert.Equal(new object[] { "UnityEngine.UI.Toggle", true, true, true, true }, r);
        // Bound Wraps are recorded in wrapList under their underscore names.
        Assert.Contains("UnityEngine_UI_Toggle", LuaBinder.wrapList);

        // A second request for a bound name registers nothing again.
        lua.DoString("UnityEngine.UI.Toggle = nil");
        LuaBinder.Bind(lua.L, "UnityEngine_UI_Toggle");
        // rawget reads the table entry without going through the unknown-name hook, so it shows
        // whether Bind put Toggle back.
        Assert.Equal(new object[] { true }, lua.DoString("return rawget(UnityEngine.UI, 'Toggle') == nil"));
    }

    [Fact]
    public void TheNavAgentWrapMovesTheAgentFromLua()
    {
        LuaScriptMgr lua = new LuaScriptMgr();
        LiteNavMeshAngentWrap.Register(lua.L);
        LiteNavMeshAngent agent = new GameObject("agent").AddComponent<LiteNavMeshAngent>();
        LuaInterface.LuaFunction f = (LuaInterface.LuaFunction)lua.DoString(@"
            return function(a, dest)
                a.speed = 6
                a.stoppingDistance = 0.25
                a:SetDestination(dest)
                return a.stoppingDistance, a.destination.z
            end")[0];
        // Values cross as doubles, and stoppingDistance and the destination's z come straight
        // back.
        Assert.Equal(new object[] { 0.25, 2.0 }, f.Call(agent, new Vector3(0f, 0f, 2f)));
        Host.RunFrames(10);
        // Ten frames at speed 6 move the agent 1 unit toward z 2.
        Assert.Equal(1f, agent.transform.position.z, 3);
        LuaInterface.LuaFunction bad = (LuaInterface.LuaFunction)lua.DoString("return function(a) a:ResetPath(1) end")[0];
        // Calling ResetPath with an extra argument must raise a script error.
        Assert.Throws<LuaInterface.LuaScriptException>(() => bad.Call(agent));
    }
}
