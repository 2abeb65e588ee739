/*
 * Checks components on copied objects, a sprite that is freed and then loaded again, a particle
 * effect moved to another canvas, the bloom image pass, an animator switched by its renderer's
 * visibility, and text measured from Lua. Most tests build their objects in code, advance frames
 * with Host.RunFrames, and then read positions, sorting orders or material values. Tests that read
 * files write them first under the persistent folder.
 */
using System.Reflection;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Async;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Components whose jobs went wrong on the engine stand-in's copies, fake nulls and messages.</summary>
public class EngineFaultsTests : DataFolderTest
{
    [Fact]
    public void AgentsCopiedFromOnePrefabEachWalkFromTheirOwnPlace()
    {
        GameObject prefab = new GameObject("agent");
        prefab.AddComponent<LiteNavMeshAngent>().speed = 6f;
        Transform parent = new GameObject("agents").transform;
        LiteNavMeshAngent[] agents = new LiteNavMeshAngent[4];
        for (int i = 0; i < agents.Length; i++)
        {
            // Each agent is an Instantiate copy of the same prefab, and the copies are placed 10
            // units apart on x.
            agents[i] = Object.Instantiate(prefab, parent).GetComponent<LiteNavMeshAngent>();
            agents[i].transform.position = new Vector3(10f * i, 0f, 0f);
        }
        // Every destination lies 3 along x and 4 along z from that agent's start, a distance of 5.
        for (int i = 0; i < agents.Length; i++) agents[i].SetDestination(new Vector3(10f * i + 3f, 0f, 4f));
        Host.RunFrames(10);
        for (int i = 0; i < agents.Length; i++)
        {
            // Each agent has covered 1 unit along the 3-4-5 direction, which is 0.6 on x and 0.8
            // on z, measured from its own start.
            Assert.Equal(10f * i + 0.6f, agents[i].transform.position.x, 3);
            Assert.Equal(0.8f, agents[i].transform.position.z, 3);
        }
    }

    [Fact]
    public void AUrlSpriteFreedAndShownAgainShowsItsPicture()
    {
        new GameObject("async").AddComponent<AsyncManager>();
        string url = "http://pictures.invalid/face.png";
        // The picture is written under the name GetCachedWWWName gives for the url, and it is 20
        // by 10 pixels.
        Write("persistent/" + AsyncManager.GetCachedWWWName(url) + ".png", ImageSize.BlankPng(20, 10));
        AsyncImage img = new GameObject("img", typeof(RectTransform)).AddComponent<AsyncImage>();
        img.LoadSpriteByUrl(url);
        Host.RunFrames(5);
        Assert.Equal(20, img.sprite.texture.width);
        Sprite shown = img.sprite;
        Object.Destroy(img.gameObject);
        Host.RunFrames(400);
        // After the image is destroyed and 400 frames pass, the shown sprite compares equal to
        // null, so it has been freed.
        Assert.True(shown == null);
        AsyncImage again = new GameObject("again", typeof(RectTransform)).AddComponent<AsyncImage>();
        again.LoadSpriteByUrl(url);
        Host.RunFrames(5);
        // A second image for the same url must show the 20-pixel picture again, not the default
        // sprite.
        Assert.NotSame(AsyncSprite.DefaultSprite, again.sprite);
        Assert.Equal(20, again.sprite.texture.width);
    }

    [Fact]
    public void AParticleEffectMovedUnderAnotherCanvasSortsAboveIt()
    {
        GameObject low = new GameObject("low", typeof(RectTransform));
        low.AddComponent<Canvas>().sortingOrder = 5;
        GameObject high = new GameObject("high", typeof(RectTransform));
        high.AddComponent<Canvas>().sortingOrder = 20;
        GameObject fx = new GameObject("fx", typeof(RectTransform));
        fx.transform.SetParent(low.transform, false);
        fx.AddComponent<ParticleSystem>();
        MeshRenderer mr = fx.AddComponent<MeshRenderer>();
        mr.sharedMaterial = new Material(Shader.Find("UI/Particle"));
        fx.AddComponent<UIParticleEffect>();
        // The effect brings a UIParticleRenderer with it. Its relative order of 3 is added to the
        // canvas's order: 5 + 3 = 8.
        fx.GetComponent<UIParticleRenderer>().RelativeSortingOrder = 3;
        Host.RunFrames(1);
        Assert.Equal(8, mr.sortingOrder);
        fx.transform.SetParent(high.transform, false);
        // Moved under the canvas at 20, the order becomes 23 without a frame being run in between.
        Assert.Equal(23, mr.sortingOrder);
    }

    [Fact]
    public void TheBloomMaterialGetsItsValuesInTheImagePass()
    {
        BloomOptimized bloom = MainCamera().AddComponent<BloomOptimized>();
        bloom.fastBloomShader = Shader.Find("bloom");
        bloom.threshold = 0.5f;
        Host.RunFrames(1);
        // fastBloomMaterial is private, so it is read by reflection.
        Material m = (Material)typeof(BloomOptimized).GetField("fastBloomMaterial", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bloom);
        // The material's values are checked only after a frame has run the image pass.
        Assert.Equal(new Vector4(1f, 0f, 0.5f, 0.75f), m.GetVector("_Parameter"));
    }

    [Fact]
    public void AnAnimatorSwitchedOffAtStartRunsWhileItsRendererIsShown()
    {
        MainCamera();
        // Copied by the resource manager's coroutine, mid-frame, as the game makes its objects.
        Write("persistent/npc/npc.prefab", "MeshRenderer\nAnimator\nHideUnuseCom\nHideUnuseCom._ifDisableInStart: true\n");
        GameObject npc = null;
        // LoadAssetObjectEx hands the made object to the callback, so frames are run until it
        // arrives.
        Res.LoadAssetObjectEx("npc", "npc", go => npc = go);
        while (npc == null) Host.RunFrames(1);
        MeshRenderer mr = npc.GetComponent<MeshRenderer>();
        Animator animator = npc.GetComponent<Animator>();
        Host.RunFrames(1);
        // While the renderer is shown, the animator is on even though HideUnuseCom was set to
        // disable it at start; hiding the renderer turns it off one frame later.
        Assert.True(animator.enabled);
        mr.enabled = false;
        Host.RunFrames(1);
        Assert.False(animator.enabled);
    }

    [Fact]
    public void TextMeasuredAtAWidthFromLuaWraps()
    {
        LuaScriptMgr mgr = new LuaScriptMgr();
        TMPro_TMP_TextWrap.Register(mgr.L);
        TMPro.TextMeshProUGUI t = new GameObject("label", typeof(RectTransform)).AddComponent<TMPro.TextMeshProUGUI>();
        t.fontSize = 20;
        t.text = new string('a', 29);
        // GetPreferredValues(200, 0) measures the text at width 200; the returned vector is read
        // in Lua as v.x and v.y.
        object[] r = ((LuaFunction)mgr.DoString("return function(t) local v = t:GetPreferredValues(200, 0) return v.x, v.y end")[0]).Call(t);
        Assert.Equal(new object[] { 200.0, 40.0 }, r);
    }
}
