/*
 * Runs Lua snippets against components whose Wraps are registered on a fresh LuaScriptMgr, then
 * checks the effects on the C# side. Each test registers only the Wraps it needs, builds
 * GameObjects with their components, and passes them to Run. Run defines a global Lua function T
 * over the body and calls it, so the arguments arrive as a, b, c and d. Results come back as an
 * object array in which Lua numbers are doubles, which is why the expected values are written as
 * 7.0 and 12.0.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Actor, camera, effect and notification components reached from Lua through their Wraps.</summary>
public class ActorEffectWrapTests : EngineTest
{
    /// <summary>
    /// xUnit makes a new test class instance for each test, so each test gets its own Lua state and
    /// sees no Wraps registered by another.
    /// </summary>
    readonly LuaScriptMgr mgr = new LuaScriptMgr();

    object[] Run(string body, params object[] args)
    {
        // Redefining T on every call replaces the earlier global, so one test can call Run several
        // times with different bodies; any parameters not passed are nil.
        mgr.DoString("function T(a, b, c, d) " + body + " end");
        return mgr.GetLuaFunction("T").Call(args);
    }

    [Fact]
    public void ScriptsKeepNamedValuesAndActorFieldsOnObjects()
    {
        CustomValueWrap.Register(mgr.L);
        ActorTagWrap.Register(mgr.L);
        ActorObjectListWrap.Register(mgr.L);
        GameObject go = new GameObject("actor");
        CustomValue cv = go.AddComponent<CustomValue>();
        ActorTag tag = go.AddComponent<ActorTag>();
        ActorObjectList list = go.AddComponent<ActorObjectList>();
        // SetInt given 7.9 reads back as 7.0, so the value is cut to an integer rather than
        // rounded. GetBool on a name that was never set returns false.
        object[] r = Run("a:SetInt('hp', 7.9) a:SetString('n', 'x') a:SetObject('o', 'y') b._actorID = 12 c.weaponTrail1 = d " +
            "return a:GetInt('hp'), a:GetString('n'), a:GetObject('o'), a:GetBool('none'), b._actorID", cv, tag, list, go);
        Assert.Equal(new object[] { 7.0, "x", "y", false, 12.0 }, r);
        Assert.Same(go, list.weaponTrail1);
        // Calling with a dot instead of a colon passes no receiver; the call must fail as a
        // LuaScriptException rather than return.
        Assert.Throws<LuaInterface.LuaScriptException>(() => Run("a.SetFloat('k', 1)", cv));
    }

    [Fact]
    public void AnimationEventsReachTheSharedScriptFunctionsWithTheActorKey()
    {
        AnimatorEventWrap.Register(mgr.L);
        GameObject go = new GameObject("actor");
        AnimatorEvent ev = go.AddComponent<AnimatorEvent>();
        // actorKey belongs to this instance, while luaFunc and luaFuncSound are static fields set
        // from Lua as closures. The event then calls luaFunc with the key and the event name,
        // which gives 'hero:attack'.
        Run("a.actorKey = 'hero' AnimatorEvent.luaFunc = function(k, n) got = k .. ':' .. n end " +
            "AnimatorEvent.luaFuncSound = function(k, id) snd = id end", ev);
        go.SendMessage("OnAnimationEvent", "attack");
        // The sound id 3.7 reaches the callback as 3, so it is cut to an integer on the way in.
        Run("a:OnAnimationSound(3.7)", ev);
        Assert.Equal(new object[] { "hero:attack", 3.0 }, mgr.DoString("return got, snd"));
        // Clearing the static handlers keeps their closures, which are tied to this test's Lua
        // state, from being called by a later test.
        AnimatorEvent.luaFunc = AnimatorEvent.luaFuncSound = null;
    }

    [Fact]
    public void NotificationsAreScheduledOnTheDeviceAndTakenBack()
    {
        LocalNotificationImplWrap.Register(mgr.L);
        // Calls is a static log of the Java calls made; clearing it makes the counts below belong
        // to this test alone.
        AndroidJavaObject.Calls.Clear();
        // Ids 5 and 6 are scheduled, 5 is cancelled twice, and then everything is cleared; the
        // send returns the id it was given.
        object[] r = Run("LocalNotificationImpl.Init() local id = LocalNotificationImpl.SendDayRepeatingNotification(5, 60, 't', 'm', true, false, true) " +
            "LocalNotificationImpl.SendDayRepeatingNotification(6, 60, 't', 'm', true, false, true) " +
            "LocalNotificationImpl.CancelNotification(5) LocalNotificationImpl.CancelNotification(5) LocalNotificationImpl.ClearNotifications() return id");
        Assert.Equal(5.0, r[0]);
        // Two sends give two SetRepeatingNotification calls. The two explicit cancels account for
        // two of the three cancel calls counted next, so ClearNotifications makes the third.
        Assert.Equal(2, AndroidJavaObject.Calls.FindAll(c => c.EndsWith(".SetRepeatingNotification")).Count);
        // Every cancel reaches the device, also for an id this process no longer holds.
        Assert.Equal(3, AndroidJavaObject.Calls.FindAll(c => c.EndsWith(".CancelNotification")).Count);
    }

    [Fact]
    public void EffectHelpersDriveParticlesGrassAndBloom()
    {
        ParticleHelperWrap.Register(mgr.L);
        GrassManagerWrap.Register(mgr.L);
        BloomOptimizedWrap.Register(mgr.L);
        GameObject fx = new GameObject("fx");
        GameObject child = new GameObject("sparks");
        child.transform.SetParent(fx.transform);
        // The particle system sits on a child, so StartEmission, given only the parent transform,
        // has to reach the systems below it.
        ParticleSystem ps = child.AddComponent<ParticleSystem>();
        BloomOptimized bloom = MainCamera().AddComponent<BloomOptimized>();
        // before is false because fastBloomShader is still unset; once the shader is assigned,
        // CheckResources returns true. SetInteractivePos turns the x, y, z, w table into the
        // global shader vector _InteractivePos.
        object[] r = Run("ParticleHelper.StartEmission(a) ParticleHelper.SetCustomSimulationSpace(b, a) " +
            "GrassManager.SetInteractivePos({x = 1, y = 2, z = 3, w = 4}) local before = c:CheckResources() " +
            "c.fastBloomShader = d c:SetState(false) return before, c:CheckResources()", fx.transform, ps, bloom, Shader.Find("bloom"));
        Assert.True(ps.isPlaying);
        Assert.Equal(ParticleSystemSimulationSpace.Custom, ps.main.simulationSpace);
        Assert.Same(fx.transform, ps.main.customSimulationSpace);
        Assert.Equal(new Vector4(1f, 2f, 3f, 4f), Shader.GetGlobalVector("_InteractivePos"));
        Assert.Equal(new object[] { false, true }, r);
        Assert.False(bloom.enabled);
        // StopEmission on the same parent transform stops the child's system.
        Run("ParticleHelper.StopEmission(a)", fx.transform);
        Assert.False(ps.isPlaying);
    }

    [Fact]
    public void ScriptsSetTheCommonCameraEffectThroughItsMaterial()
    {
        CameraEffectCommonS2DWrap.Register(mgr.L);
        CameraEffectCommonS2D effect = MainCamera().AddComponent<CameraEffectCommonS2D>();
        // The material is assigned before the script runs, so CallMethod has something to act on.
        effect._mat = new Material(Shader.Find("effect"));
        // CallMethod forwards a method name and its arguments to the material; GetFloat's result
        // comes back as a table, read as got[1].
        object[] r = Run("a:CallMethod('SetFloat', '_Strength', 0.5) a:SetPassMobileTexState(true, true) " +
            "local got = a:CallMethod('GetFloat', '_Strength') return got[1], a.isPassMobileTex", effect);
        Assert.Equal(new object[] { 0.5, true }, r);
        // The value set from Lua is on the C# material itself, not only seen from the script's
        // side.
        Assert.Equal(0.5f, effect._mat.GetFloat("_Strength"));
    }
}
