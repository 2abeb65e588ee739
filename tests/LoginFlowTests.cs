/*
 * Drives the login scene's role selection from Lua and checks which scenes and cutscenes are
 * shown. The test makes two role roots, each with a Cutscene, and two buttons under one parent.
 * The script picks the second button, so index 1 carries through to the role root returned, the
 * cutscene that plays and the value the scripts receive.
 */
using CinemaDirector;
using UnityEngine;
using Xunit;

/// <summary>The login scene's flow, driven by the scripts through LoginManager_BelraVel's Wrap.</summary>
public class LoginFlowTests : EngineTest
{
    [Fact]
    public void ThePickedRolesSceneShowsAndItsCGPlaysAndEnteringTellsTheScriptsWhichRole()
    {
        LuaScriptMgr mgr = new LuaScriptMgr();
        LoginManager_BelraVelWrap.Register(mgr.L);
        LoginManager_BelraVel login = new GameObject("login").AddComponent<LoginManager_BelraVel>();
        login.startCG = new GameObject("startCG");
        login.selRoleCG = new GameObject("selRoleCG");
        login.selRolePanel = new GameObject("selRolePanel");
        GameObject buttons = new GameObject("roles");
        for (int i = 0; i < 2; i++)
        {
            GameObject root = new GameObject("role" + i);
            login.SelRoleCGRoots.Add(root);
            login.SelRoleCGs.Add(root.AddComponent<Cutscene>());
            // The buttons' order under roles gives each one its role index.
            new GameObject("button" + i).transform.SetParent(buttons.transform);
        }
        // LoginCtrl.OnEnterGame is the Lua function the login calls with the chosen index, and it
        // stores that index in entered.
        mgr.DoString("LoginCtrl = { OnEnterGame = function(i) entered = i end } " +
            "function T(b) local m = LoginManager_BelraVel.GetCurrInstance() m:StartSelRole() m:OnSelRolePrepared() " +
            "m:OnClickSelRolePanel_Role(b) m:OnClickSelRolePanel_LoginGame(b) return m:GetSelRoleRoot(), entered end");
        object[] r = mgr.GetLuaFunction("T").Call(buttons.transform.GetChild(1).gameObject);
        // Three frames let the chosen cutscene start, so its running time is above zero.
        Host.RunFrames(3);
        Assert.Equal(new object[] { login.SelRoleCGRoots[1], 1.0 }, r);
        Assert.False(login.startCG.activeSelf);
        Assert.True(login.selRoleCG.activeSelf && login.selRolePanel.activeSelf);
        Assert.False(login.SelRoleCGRoots[0].activeSelf);
        Assert.Equal(CutsceneState.Inactive, login.SelRoleCGs[0].State);
        Assert.Equal(CutsceneState.Playing, login.SelRoleCGs[1].State);
        Assert.True(login.SelRoleCGs[1].RunningTime > 0f);
    }
}
