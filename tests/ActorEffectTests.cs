using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>Actor, camera and effect components driven through the frame loop and event delivery.</summary>
public class ActorEffectTests : EngineTest
{
    /// <summary>
    /// Compares by the length of the difference vector rather than per axis, and puts both vectors
    /// in the failure message.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + " got " + actual);
    }

    [Fact]
    public void CameraFollowStaysBehindAndAboveAMovingTarget()
    {
        GameObject target = new GameObject("target");
        CameraFollow follow = MainCamera().AddComponent<CameraFollow>();
        follow.SetTarget(target);
        // Each frame the target moves 1 along z and the camera is expected at target + (0, 2, -6),
        // that is 6 behind and 2 above; after 5 frames the target is at z = 5 and the camera at
        // (0, 2, -1).
        follow.SetDistance(6f, 2f);
        for (int i = 0; i < 5; i++)
        {
            target.transform.position += new Vector3(0f, 0f, 1f);
            Host.RunFrames(1);
            Near(target.transform.position + new Vector3(0f, 2f, -6f), follow.transform.position);
        }
        // Looking down at the target from 2 up and 6 back gives a pitch of about 18.4 degrees, so
        // forward·(0,0,1) is about 0.95, which clears the 0.9 bound.
        Assert.True(Vector3.Dot(follow.transform.forward, Vector3.forward) > 0.9f);
    }

    [Fact]
    public void CameraEffectFadeReachesItsEndAlphaThenLeavesTheEffect()
    {
        CameraEffectFade fade = MainCamera().AddComponent<CameraEffectFade>();
        fade.Fade(1f, 0f, 0.5f, Color.black);
        // The range expects 15 frames to land near the middle of the 0.5-second fade from alpha 1
        // to 0, and 31 frames in total to pass its end.
        Host.RunFrames(15);
        Assert.InRange(fade.mat.color.a, 0.4f, 0.6f);
        Assert.True(fade.isUsingEffect);
        Host.RunFrames(16);
        Assert.Equal(0f, fade.mat.color.a);
        Assert.False(fade.isUsingEffect);
        // Gray mode turns the effect flag back on by itself, and RecoverFromGray alone clears it
        // again.
        fade.SetGray(1f);
        Assert.True(fade.isUsingEffect);
        fade.RecoverFromGray();
        Assert.False(fade.isUsingEffect);
    }

    [Fact]
    public void CanYingLeavesAfterImagesAtTheActorsPathAndHidesThemAfterTheirLife()
    {
        GameObject actor = new GameObject("actor");
        CanYing canYing = actor.AddComponent<CanYing>();
        canYing.interval = 0.1f;
        canYing.lifeCycle = 0.25f;
        canYing.InitCanYingMgr(2, new Material(Shader.Find("ghost")));
        // The actor moves 1 along x per frame, so it passes x = 1 through 12, and with interval
        // 0.1 and lifeCycle 0.25 most earlier after-images must already be hidden.
        for (int i = 0; i < 12; i++)
        {
            actor.transform.position += Vector3.right;
            Host.RunFrames(1);
        }
        MeshRenderer[] shown = System.Array.FindAll(Object.FindObjectsOfType<MeshRenderer>(), r => r.gameObject.activeSelf);
        // Exactly two visible renderers are expected, matching the pool size 2 given to
        // InitCanYingMgr; the test creates no other MeshRenderer.
        Assert.Equal(2, shown.Length);
        Assert.All(shown, r => Assert.True(r.transform.position.x > 0f && r.transform.position.x <= 12f));
    }

    [Fact]
    public void PlanarShadowsProjectOntoTheGroundAlongTheLight()
    {
        GameObject world = new GameObject("world");
        SetShadowInfo info = world.AddComponent<SetShadowInfo>();
        info.xDir = 0.5f; info.yPos = 1f;
        Host.RunFrames(1);
        // With the ground at y = 1 and xDir 0.5, the point (1, 2, 0) is 1 above the ground and
        // shifts 0.5 along x, giving (1.5, 1, 0).
        Near(new Vector3(1.5f, 1f, 0f), Shader.GetGlobalMatrix("_ShadowMatrix").MultiplyPoint(new Vector3(1f, 2f, 0f)));

        GameObject actor = new GameObject("actor");
        Material mat = new Material(Shader.Find("shadow"));
        UpdatePlaneShadowPosY plane = actor.AddComponent<UpdatePlaneShadowPosY>();
        plane._matList = new[] { mat };
        plane.zDir = -1f;
        actor.transform.position = new Vector3(0f, 3f, 0f);
        Host.RunFrames(1);
        // The ground height comes from the actor's y of 3, so (0, 5, 0) is 2 above it and zDir -1
        // moves it by -2 along z, giving (0, 3, -2).
        Near(new Vector3(0f, 3f, -2f), mat.GetMatrix("_ShadowMatrix").MultiplyPoint(new Vector3(0f, 5f, 0f)));
    }

    [Fact]
    public void ShadowFollowsItsTargetOnTheGroundKeepingItsForwardOffset()
    {
        GameObject actor = new GameObject("actor");
        GameObject shadow = new GameObject("shadow");
        shadow.transform.position = new Vector3(0f, 0f, 0.5f);
        ShadowFollowCom follow = shadow.AddComponent<ShadowFollowCom>();
        follow.SetHeightTarget(actor.transform);
        actor.transform.position = new Vector3(3f, 4f, 1f);
        Host.RunFrames(1);
        // The shadow started 0.5 ahead on z, so it is expected at the actor's x and z plus that
        // 0.5, flattened to y = 0.
        Near(new Vector3(3f, 0f, 1.5f), shadow.transform.position);
    }

    [Fact]
    public void DraggingOneFingerTurnsTheRigWithinItsPitchLimits()
    {
        GameObject rig = new GameObject("rig");
        rig.transform.eulerAngles = new Vector3(30f, 0f, 0f);
        ScreenInputController input = rig.AddComponent<ScreenInputController>();
        input._rotateSpeed = 1f;
        Input.SetTouches(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(20f, -100f) });
        Host.RunFrames(1);
        // Yaw gains the full horizontal 20, while pitch, starting at 30, stops at 80 instead of
        // moving by the whole vertical 100.
        Near(new Vector3(80f, 20f, 0f), rig.transform.eulerAngles);
        input._freeCameraRotate = false;
        // The same touch is still held, so unchanged angles show that clearing _freeCameraRotate
        // stops the turning.
        Host.RunFrames(1);
        Near(new Vector3(80f, 20f, 0f), rig.transform.eulerAngles);
        // Clears the touches so later tests see no input.
        Input.SetTouches();
    }

    [Fact]
    public void MaterialsTakeTheShaderOfTheRenderQualityAtTheSameIndex()
    {
        ShaderManager sm = ShaderManager.Instance;
        sm.Init();
        // Shaders pair by their insertion order: a_low with a_high at index 0, b_low with b_high
        // at index 1.
        Assert.True(sm.AddLowShader("a_low") && sm.AddLowShader("b_low"));
        Assert.True(sm.AddHighShader("a_high") && sm.AddHighShader("b_high"));
        ShaderManager.renderQuality = 0;
        GameObject go = new GameObject("model");
        go.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("b_high"));
        AutoChangeMaterial acm = go.AddComponent<AutoChangeMaterial>();
        Host.RunFrames(1);
        // The material started on b_high, so quality 0 swaps it for b_low at the same index 1;
        // ChangeAllQuality(2) later restores b_high.
        Assert.Equal("b_low", acm.mat.shader.name);
        Assert.False(sm.CheckIsHighQualityShader(acm.mat.shader));
        sm.ChangeAllQuality(2);
        Assert.Equal("b_high", acm.mat.shader.name);
        Assert.Equal(2, acm.nowQuality);
    }

    [Fact]
    public void ActorsShowTheirModelPlaySoundsAndCountCancelPointers()
    {
        GameObject cg = new GameObject("cg");
        // The object stays inactive until its pros and the static index are set, and activation is
        // when the test expects the model at index 1 to be picked and index 0 hidden.
        cg.SetActive(false);
        CGActorContainer container = cg.AddComponent<CGActorContainer>();
        container.pros = new[] { new GameObject("p0"), new GameObject("p1") };
        CGActorContainer.LOCAL_PRO_INDEX = 1;
        cg.SetActive(true);
        Assert.False(container.pros[0].activeSelf);
        Assert.Same(container.pros[1], container.loadedObj);

        GameObject actor = new GameObject("walker");
        AudioSource source = actor.AddComponent<AudioSource>();
        FootDownEvent foot = actor.AddComponent<FootDownEvent>();
        foot.normalSound_right = new AudioClip();
        foot.fly_2 = new AudioClip();
        // Argument 1 is expected to select the right-foot sound, while the animation-event string
        // names the clip field to play.
        actor.SendMessage("OnFootDown", 1);
        Assert.Same(foot.normalSound_right, source.lastPlayed);
        actor.SendMessage("OnAnimationEvent", "fly_2");
        Assert.Same(foot.fly_2, source.lastPlayed);

        GameObject area = new GameObject("cancel");
        CancelSkillController cancel = area.AddComponent<CancelSkillController>();
        PointerEventData data = new PointerEventData(null);
        ExecuteEvents.Execute(area, data, ExecuteEvents.pointerEnterHandler);
        ExecuteEvents.Execute(area, data, ExecuteEvents.pointerExitHandler);
        ExecuteEvents.Execute(area, data, ExecuteEvents.pointerExitHandler);
        // Enter, exit and a second exit leave the count at 0 rather than -1, so a later enter
        // brings it to exactly 1.
        Assert.Equal(0, cancel.enterCount);
        ExecuteEvents.Execute(area, data, ExecuteEvents.pointerEnterHandler);
        Assert.Equal(1, cancel.enterCount);
    }

    [Fact]
    public void HiddenObjectsStopAnimatingUnlessForced()
    {
        GameObject go = new GameObject("npc");
        Animator animator = go.AddComponent<Animator>();
        HideUnuseCom hide = go.AddComponent<HideUnuseCom>();
        hide._ifDisableInStart = true;
        Host.RunFrames(1);
        Assert.False(animator.enabled);
        go.SendMessage("OnBecameVisible");
        Assert.True(animator.enabled);
        hide._isForceUpdate = true;
        go.SendMessage("OnBecameInvisible");
        // With _isForceUpdate set, becoming invisible must leave the Animator enabled, where the
        // first frame had turned it off.
        Assert.True(animator.enabled);
    }

    [Fact]
    public void LightingColoursReachTheShadersEachFrame()
    {
        ShaderVariableManager svm = new GameObject("light").AddComponent<ShaderVariableManager>();
        svm._backLightColor = Color.red;
        Host.RunFrames(1);
        // A single frame is expected to copy _backLightColor into the global _BackLightColor
        // value.
        Assert.Equal(Color.red, Shader.GetGlobalColor("_BackLightColor"));
    }
}
