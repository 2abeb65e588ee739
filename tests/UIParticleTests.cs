/*
 * Tests how a UI particle renderer works under canvases. It sorts its particle and trail renderers
 * relative to the nearest canvas, and it applies a parent RectMask2D's clip rect to copies of
 * their materials. The first test builds a scaled root with a mask and a nested canvas, then runs
 * one frame. It checks sorting, clipping and material copying, then changes the sorting offset and
 * disables the mask. The second test checks that mesh renderers created under an Xffect after
 * Awake are still picked up.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UIParticleTests : EngineTest
{
    static GameObject Child(string name, GameObject parent)
    {
        // Created with a RectTransform so sizeDelta and mask rects apply.
        GameObject go = new GameObject(name, typeof(RectTransform));
        // Passing false keeps the local transform, so the child inherits the root's 0.01 scale.
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    static Material ClipMaterial()
    {
        Material m = new Material(Shader.Find("UI/Particle"));
        // A zero clip rect, so the later asserts prove the component wrote a new rect.
        m.SetVector("_ClipRect", Vector4.zero);
        return m;
    }

    [Fact]
    public void ParticlesSortAboveTheirCanvasAndClipToTheMaskInRootUnits()
    {
        GameObject root = new GameObject("root", typeof(RectTransform));
        root.AddComponent<Canvas>().sortingOrder = 1;
        root.transform.localScale = Vector3.one * 0.01f;
        GameObject maskGo = Child("mask", root);
        ((RectTransform)maskGo.transform).sizeDelta = new Vector2(400f, 200f);
        RectMask2D mask = maskGo.AddComponent<RectMask2D>();
        GameObject inner = Child("inner", maskGo);
        Canvas near = inner.AddComponent<Canvas>();
        near.sortingOrder = 10;
        near.sortingLayerID = 2;
        GameObject fx = Child("fx", inner);
        fx.AddComponent<ParticleSystem>();
        MeshRenderer mr = fx.AddComponent<MeshRenderer>();
        Material shared = ClipMaterial();
        mr.sharedMaterial = shared;
        TrailRenderer trail = Child("trail", fx).AddComponent<TrailRenderer>();
        trail.sharedMaterial = new Material(Shader.Find("Trail"));

        UIParticleRenderer upr = fx.AddComponent<UIParticleRenderer>();
        fx.AddComponent<UIParticleEffect>();
        Host.RunFrames(1);

        // 11 is the inner canvas order 10 plus a default offset of 1, and the sorting layer also
        // comes from that nearest canvas rather than the root.
        Assert.Equal(11, mr.sortingOrder);
        Assert.Equal(2, mr.sortingLayerID);
        Assert.Equal(11, trail.sortingOrder);
        Assert.Equal(UnityEngine.Rendering.ShadowCastingMode.Off, mr.shadowCastingMode);
        Assert.True(upr.hasRectClipping);
        // The shared material is left untouched and the renderer gets its own copy.
        Assert.NotSame(shared, mr.sharedMaterial);
        Assert.False(shared.IsKeywordEnabled("UNITY_UI_RECTCLIP"));
        Assert.True(mr.sharedMaterial.IsKeywordEnabled("UNITY_UI_RECTCLIP"));
        // The 400x200 mask at root scale 0.01 spans 4x2 around the origin, giving
        // xMin,yMin,xMax,yMax of -2,-1,2,1.
        Assert.Equal(new Vector4(-2f, -1f, 2f, 1f), mr.sharedMaterial.GetVector("_ClipRect"));
        Assert.True(trail.sharedMaterial.IsKeywordEnabled("UNITY_UI_RECTCLIP"));
        Assert.Equal(new Vector4(-2f, -1f, 2f, 1f), trail.sharedMaterial.GetVector("_ClipRect"));

        // Applies without running a frame: 10 + 3 = 13.
        upr.RelativeSortingOrder = 3;
        Assert.Equal(13, mr.sortingOrder);

        mask.enabled = false;
        Assert.False(upr.hasRectClipping);
        Assert.False(mr.sharedMaterial.IsKeywordEnabled("UNITY_UI_RECTCLIP"));
        Assert.DoesNotContain(Logs, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void XffectRenderersAreTakenWhenTheEffectInitializesAndTheEffectGetsTheBareCanvasOrder()
    {
        GameObject root = new GameObject("root", typeof(RectTransform));
        Canvas canvas = root.AddComponent<Canvas>();
        canvas.sortingOrder = 4;
        canvas.sortingLayerName = "UI";
        GameObject fx = Child("fx", root);
        Xft.XffectComponent xffect = Child("xffect", fx).AddComponent<Xft.XffectComponent>();
        UIParticleRenderer upr = fx.AddComponent<UIParticleRenderer>();
        // Xffect makes its mesh renderers while it initializes, after the UI renderer's Awake.
        MeshRenderer mr = Child("mesh", xffect.gameObject).AddComponent<MeshRenderer>();
        mr.sharedMaterial = ClipMaterial();
        Host.RunFrames(1);

        Assert.True(xffect.UseWith2DSprite);
        Assert.Equal("UI", xffect.SortingLayerName);
        // The effect itself gets the bare canvas order 4, while its mesh renderer gets 4 + 1 = 5.
        Assert.Equal(4, xffect.SortingOrder);
        Assert.Equal(5, mr.sortingOrder);
        upr.EnableRectClipping(new Rect(-10f, -5f, 20f, 10f));
        // Rect x -10, width 20 and y -5, height 10 become min/max corners -10,-5 and 10,5.
        Assert.Equal(new Vector4(-10f, -5f, 10f, 5f), mr.sharedMaterial.GetVector("_ClipRect"));
    }
}
