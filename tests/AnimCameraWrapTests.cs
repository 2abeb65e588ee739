/*
 * Checks camera control, UI particle sorting and GUI animation driven from Lua. Each test
 * registers the Wraps it needs on its own LuaScriptMgr and calls Run, which defines the global
 * function test over a body with parameters a, b and c. Where the behaviour spreads over time,
 * frames are advanced with Host.RunFrames. Two of the tests also check that a component's
 * constructor cannot be reached from Lua.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Lua scripts driving the camera, the UI particle renderer and the GUI animator through their Wraps.</summary>
public class AnimCameraWrapTests : EngineTest
{
    readonly LuaScriptMgr mgr = new LuaScriptMgr();

    object[] Run(string body, params object[] args)
    {
        mgr.DoString("function test(a, b, c) " + body + " end");
        return mgr.GetLuaFunction("test").Call(args);
    }

    [Fact]
    public void ScriptsSteerTheCameraAndGetTheScreenshotInTheirCallback()
    {
        MainCameraControllerWrap.Register(mgr.L);
        GameObject rig = new GameObject("rig");
        MainCameraController ctrl = rig.AddComponent<MainCameraController>();
        Transform target = new GameObject("target").transform;
        target.position = new Vector3(1f, 0f, 0f);
        // The screen size becomes the screenshot's rect, 64 by 32, which is checked once a frame
        // has passed.
        Screen.width = 64;
        Screen.height = 32;
        // With smooth moving off, the rig goes straight to the target plus the focus distance:
        // (1,0,0) + (0,2,0) = (1,2,0). The screenshot callback stores its sprite in the global
        // shot.
        Run("a:SetSmoothMove(false) a:SetFocusDistance(c) a:SetFocusTarget(b) a._moveSpeed = 3 " +
            "a:ScreenShot(function(s) shot = s end)", ctrl, target, new Vector3(0f, 2f, 0f));
        Assert.Equal(new Vector3(1f, 2f, 0f), rig.transform.position);
        Assert.Equal(3f, ctrl.GetMoveSpeed());
        // The screenshot callback has not run yet; the next frame is what delivers it.
        Assert.Null(mgr.DoString("return shot")[0]);
        Host.RunFrames(1);
        Sprite shot = (Sprite)mgr.DoString("return shot")[0];
        Assert.Equal(new Rect(0f, 0f, 64f, 32f), shot.rect);
        Assert.Equal(3.0, Convert.ToDouble(Run("return a:GetMoveSpeed(), a._autoMove", ctrl)[0]));
        // MainCameraController offers no constructor to Lua, so New raises a script error.
        Assert.Throws<LuaScriptException>(() => mgr.DoString("MainCameraController.New()"));
    }

    [Fact]
    public void ScriptsSetTheParticleSortingAndClipping()
    {
        UnityEngine_UI_UIParticleRendererWrap.Register(mgr.L);
        GameObject root = new GameObject("root", typeof(RectTransform));
        root.AddComponent<Canvas>().sortingOrder = 7;
        GameObject fx = new GameObject("fx", typeof(RectTransform));
        fx.transform.SetParent(root.transform, false);
        MeshRenderer mr = fx.AddComponent<MeshRenderer>();
        mr.sharedMaterial = new Material(Shader.Find("UI/Particle"));
        UIParticleRenderer upr = fx.AddComponent<UIParticleRenderer>();
        // 4.7 is stored as 4. The mesh renderer's order is the canvas's 7 plus 4, which is 11.
        object[] r = Run("a.RelativeSortingOrder = 4.7 return a.hasRectClipping, a.RelativeSortingOrder", upr);
        Assert.Equal(false, r[0]);
        Assert.Equal(4.0, Convert.ToDouble(r[1]));
        Assert.Equal(11, mr.sortingOrder);
    }

    [Fact]
    public void ScriptsPlayGEAnimsThroughTheAnimSystemAndItsRotateLoopStaysStill()
    {
        GUIAnimSystemWrap.Register(mgr.L);
        GEAnimSystemWrap.Register(mgr.L);
        GEAnimWrap.Register(mgr.L);
        new GameObject("anim system").AddComponent<GEAnimSystem>();
        GameObject panel = new GameObject("panel", typeof(RectTransform));
        GEAnim anim = panel.AddComponent<GEAnim>();
        anim.m_MoveOut = new cAnimStep { Enable = true, Time = 0.25f, Value = new Vector3(0f, 300f, 0f) };
        anim.m_RotateLoop.Enable = true;
        // Adding a GraphicRaycaster also brings a Canvas, since the raycaster requires one; it is
        // read back with GetComponent.
        Canvas a = new GameObject("a").AddComponent<GraphicRaycaster>().GetComponent<Canvas>();
        Canvas b = new GameObject("b").AddComponent<GraphicRaycaster>().GetComponent<Canvas>();

        // MoveOut is given the panel's transform as b. FocusThisCanvas is given canvas b, which
        // leaves a's raycaster off and b's on. Anim_Idle_RotateLoop(0) is called, yet the rotation
        // stays at identity.
        Run("local sys = GUIAnimSystem.Instance sys.m_GUISpeed = 0.5 sys:MoveOut(b, true) " +
            "a:Anim_Idle_RotateLoop(0) sys:FocusThisCanvas(c)", anim, panel.transform, b);
        // The panel is still short of 300 after 29 frames, and two more frames bring it to the
        // end.
        Host.RunFrames(29);
        // At half speed the quarter-second move takes half a second.
        Assert.True(panel.transform.localPosition.y < 300f);
        Host.RunFrames(2);
        Assert.Equal(new Vector3(0f, 300f, 0f), panel.transform.localPosition);
        Assert.Equal(Quaternion.identity, panel.transform.localRotation);
        Assert.False(a.GetComponent<GraphicRaycaster>().enabled);
        Assert.True(b.GetComponent<GraphicRaycaster>().enabled);
        // Without its argument, Anim_Idle_RotateLoop raises a script error.
        Assert.Throws<LuaScriptException>(() => Run("a:Anim_Idle_RotateLoop()", anim));
        // GEAnimSystem cannot be constructed from Lua either.
        Assert.Throws<LuaScriptException>(() => mgr.DoString("GEAnimSystem.New()"));
    }
}
