/*
 * Checks the async sprite components and the Lua GC worker. The first test writes a bundle
 * description and a PNG under the persistent folder, has a script set a sprite id, advances frames
 * until the bundle is in, then empties the id and forces unused bundles out. The second test runs
 * frames on a background thread with two LuaGCAsync components and counts the collector steps.
 */
using System.Threading;
using SimpleFramework.Manager;
using UnityEngine;
using UnityEngine.UI.Async;
using Xunit;

/// <summary>The async sprite side reached from Lua through its Wraps, and the GC worker the start puts beside it.</summary>
public class AsyncWrapTests : DataFolderTest
{
    [Fact]
    public void AScriptGivesAnImageASpriteIdAndReadsItOnceTheBundleIsInThenFreesTheBundle()
    {
        LuaScriptMgr mgr = new LuaScriptMgr();
        UnityEngine_UI_Async_AsyncImageWrap.Register(mgr.L);
        UnityEngine_UI_Async_AsyncButtonWrap.Register(mgr.L);
        UnityEngine_UI_Async_AsyncToggleWrap.Register(mgr.L);
        UnityEngine_UI_Async_AsyncManagerWrap.Register(mgr.L);
        DependentResourceWrap.Register(mgr.L);
        new GameObject("async").AddComponent<AsyncManager>();
        // The prefab text names the DependentResource component and lists its two sprites; only
        // wrapicon_1 gets a picture file.
        Write("persistent/uires/wrapicon/wrapicon.prefab", "DependentResource\nDependentResource.sprites: wrapicon_1, wrapicon_2\n");
        Write("persistent/uires/wrapicon/wrapicon_1.png", ImageSize.BlankPng(32, 16));
        AsyncImage img = new GameObject("img", typeof(RectTransform)).AddComponent<AsyncImage>();
        AsyncButton button = new GameObject("button").AddComponent<AsyncButton>();
        AsyncToggle toggle = new GameObject("toggle").AddComponent<AsyncToggle>();
        mgr.DoString("function T(i, b, t) i.spriteId = 'wrapicon_1' return i:IsSpriteLoaded(), b:IsSpriteLoaded(), t:IsSpriteLoaded() end " +
            "function U(i, d) return i:IsSpriteLoaded(), i.sprite, d:GetSprite('wrapicon_1'), d:GetSpriteByIndex(1) end " +
            "function V(i) i.spriteId = '' UnityEngine.UI.Async.AsyncManager.ForceClearAllUnused() end");
        // Nothing is loaded right after the id is set; loading finishes within the four frames run
        // next.
        Assert.Equal(new object[] { false, false, false }, mgr.GetLuaFunction("T").Call(img, button, toggle));
        Host.RunFrames(4);
        // Loaded bundles are keyed by folder path, here uires/wrapicon.
        DependentResource dep = AsyncManager._LoadedDependentDic["uires/wrapicon"];
        object[] r = mgr.GetLuaFunction("U").Call(img, dep);
        Assert.Equal(true, r[0]);
        Assert.Equal("wrapicon_1", ((Sprite)r[1]).name);
        // i.sprite and GetSprite return the same Sprite object. GetSpriteByIndex(1) gives the
        // second listed name, so the index starts at zero.
        Assert.Same(r[1], r[2]);
        Assert.Equal("wrapicon_2", ((Sprite)r[3]).name);
        // An empty id plus a forced clear leave the image on the default sprite and the bundle
        // unloaded one frame later.
        mgr.GetLuaFunction("V").Call(img);
        Host.RunFrames(1);
        Assert.Same(AsyncSprite.DefaultSprite, img.sprite);
        string error;
        Assert.Null(ResourceManager.GetLoadedAssetBundle("uires/wrapicon", out error));
    }

    [Fact]
    public void TwoGCWorkersOnTheCameraEachGetTheirStepAndTheFrameGoesOn()
    {
        LuaScriptMgr mgr = new LuaScriptMgr();
        GameObject cam = MainCamera();
        cam.AddComponent<LuaGCAsync>();
        cam.AddComponent<LuaGCAsync>();
        // The frames run on a background thread so that a hang fails the Join after ten seconds
        // instead of blocking the whole run.
        Thread frames = new Thread(() => Host.RunFrames(300)) { IsBackground = true };
        frames.Start();
        Assert.True(frames.Join(10000));
        // Two workers over 300 frames could make 600 steps; the check allows one fewer.
        Assert.True(mgr.gcSteps >= 599);
    }
}
