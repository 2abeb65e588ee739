/*
 * Exercises UI components through frames, pointer events and Lua. A few tests check meshes, link
 * taps, a jump number and a bullet screen directly; the rest give Lua access through Bind, which
 * opens a new LuaScriptMgr and registers only the named wraps, then drive the component with
 * bodies run as function t(a, b, c). Globals set in one call, such as made or log, persist to
 * later calls in the same test because they share that state.
 */
using System.Linq;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.UI.BulletScreen;
using Xunit;

public class UIComponentsTests : EngineTest
{
    static T UI<T>(string name, Vector2 size) where T : Component
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        ((RectTransform)go.transform).sizeDelta = size;
        return go.AddComponent<T>();
    }

    [Fact]
    public void GradientColorShadesFromBottomToTop()
    {
        Image image = UI<Image>("img", new Vector2(100f, 40f));
        GradientColor g = image.gameObject.AddComponent<GradientColor>();
        g.TopColor = Color.red;
        g.BottomColor = Color.blue;
        Host.RunFrames(1);
        Mesh mesh = image.canvasRenderer.GetMesh();
        // Vertices above y 0 form the image's upper half, expected red; those below, blue.
        for (int i = 0; i < mesh.vertices.Length; i++)
            Assert.Equal(mesh.vertices[i].y > 0f ? (Color32)Color.red : (Color32)Color.blue, mesh.colors32[i]);
    }

    [Fact]
    public void TextLinksShowTheirLabelUnderlinedAndATapOnOneRaisesItsTarget()
    {
        UITextExtend text = UI<UITextExtend>("text", new Vector2(200f, 50f));
        text.text = "go <a href=http://x>here</a> now";
        Host.RunFrames(1);
        // 77 is eleven characters, "go here now" with its spaces, at 7 each; the markup adds no
        // width.
        Assert.Equal(77f, text.preferredWidth);
        // Eleven glyph quads plus one underline quad under the link's label.
        Assert.Equal(11 * 4 + 4, text.canvasRenderer.GetMesh().vertices.Length);
        string got = null;
        text.onHrefClick.AddListener(h => got = h);
        // On a text starting at x -100, "here" is characters 3 to 6, x -79 to -51, so -10 misses
        // it and -65 hits it.
        ExecuteEvents.Click(text.gameObject, new PointerEventData(null) { position = new Vector2(-10f, 18f) });
        Assert.Null(got);
        ExecuteEvents.Click(text.gameObject, new PointerEventData(null) { position = new Vector2(-65f, 18f) });
        Assert.Equal("http://x", got);
        Assert.Contains("Log: OpenURL http://x", Logs);
    }

    [Fact]
    public void JumpNumberRisesFadesAndHidesForReuse()
    {
        JumpNumber num = new GameObject("num").AddComponent<JumpNumber>();
        Text label = UI<Text>("label", new Vector2(50f, 20f));
        label.transform.SetParent(num.transform);
        num.argDuration = 1f;
        num.SetNum(123);
        // After 45 frames the number has risen between 35 and 40 and faded to about half alpha.
        Host.RunFrames(45);
        Assert.Equal("123", label.text);
        Assert.InRange(num.transform.localPosition.y, 35f, 40f);
        Assert.InRange(label.color.a, 0.45f, 0.55f);
        Host.RunFrames(20);
        Assert.False(num.gameObject.activeSelf);
        // Hidden rather than destroyed, it is shown again on the next SetNum with position and
        // alpha reset; text works as well as numbers.
        num.SetNum("Miss");
        Assert.True(num.gameObject.activeSelf);
        Assert.Equal(0f, num.transform.localPosition.y);
        Assert.Equal(1f, label.color.a);
    }

    [Fact]
    public void BulletScreenScrollsMessagesAcrossFreeRowsAndDropsThemAfter()
    {
        GameObject prefab = new GameObject("bullet", typeof(RectTransform));
        Text label = UI<Text>("label", new Vector2(100f, 20f));
        label.transform.SetParent(prefab.transform);
        new GameObject("box").transform.SetParent(prefab.transform);
        BulletScreenDisplayer screen = BulletScreenDisplayer.Create(new BulletScreenDisplayerInfo
        {
            Owner = new GameObject("owner", typeof(RectTransform)).transform, TextElementPrefab = prefab,
            ScreenSize = new Vector2(600f, 40f), TotalRowCount = 2, ScrollDuration = 1f, KillBulletTextDelay = 0.5f,
        });
        // The two rows take the first two messages and the third waits in the temp root; the true
        // flag shows a message's box child, false hides it.
        screen.AddBullet("0123456789", true, 0);
        screen.AddBullet("abcdefghij", false, 0);
        screen.AddBullet("late", true, 0);
        Assert.Single(screen.GetTempRoot().Cast<Transform>());
        Transform first = screen.ScreenRoot.GetChild(0).GetChild(0);
        Assert.True(first.Find("box").gameObject.activeSelf);
        Assert.False(screen.ScreenRoot.GetChild(1).GetChild(0).Find("box").gameObject.activeSelf);
        Host.RunFrames(5);
        Assert.Single(screen.GetTempRoot().Cast<Transform>());
        Host.RunFrames(5);
        Assert.Empty(screen.GetTempRoot().Cast<Transform>());
        // By frame ten the first message has moved far enough for "late" to join row 0.
        Assert.Equal(2, screen.ScreenRoot.GetChild(0).childCount);
        Host.RunFrames(20);
        Assert.InRange(first.localPosition.x, 290f, 310f);
        Host.RunFrames(40);
        Assert.Equal(-70f, first.localPosition.x);
        Host.RunFrames(40);
        // Destroyed once KillBulletTextDelay has passed after scrolling, which the engine's ==
        // null check detects.
        Assert.True(first == null);
        screen.Enable = false;
        screen.AddBullet("off", false, 0);
        // With Enable off, new messages are dropped, not queued.
        Assert.Empty(screen.GetTempRoot().Cast<Transform>());
    }

    LuaScriptMgr mgr;

    /// <summary>Runs body as a Lua function of (a, b, c) called with args; returns its results.</summary>
    object[] Lua(string body, params object[] args)
    {
        // Redefines the global t on each call, so only the last body is kept.
        mgr.DoString("function t(a, b, c) " + body + " end");
        return mgr.GetLuaFunction("t").Call(args);
    }

    void Bind(params System.Action<System.IntPtr>[] registers)
    {
        mgr = new LuaScriptMgr();
        foreach (var r in registers) r(mgr.L);
    }

    [Fact]
    public void HudControllerMakesQueuedHudsAFewAFrameAndRecyclesRemovedOnes()
    {
        HudBase prefab = UI<HudBase>("hud", new Vector2(10f, 10f));
        HudController ctl = new GameObject("ctl").AddComponent<HudController>();
        ctl.HudPrefabs = new[] { prefab };
        ctl.CoroutineCount = 1;
        Bind(HudControllerWrap.Register, HudBaseWrap.Register);
        // Creation is keyed by type and id: the repeated id 1 and type 1, with only prefab 0 in
        // HudPrefabs, return false. With CoroutineCount 1, "one" is built at once and "two" only
        // after a frame.
        Assert.Equal(new object[] { true, false, false, true }, Lua(@"made = {}
            local cb = function(hud, p) made[#made + 1] = p end
            return a:CreateStruct(0, 1, cb, 'one'), a:CreateStruct(0, 1, cb, 'dup'), a:CreateStruct(1, 1, cb, 'x'), a:CreateStruct(0, 2, cb, 'two')", ctl));
        Assert.Equal(new object[] { "one" }, Lua("return table.unpack(made)"));
        HudBase hud = ctl.GetComponentsInChildren<HudBase>().Single();
        Host.RunFrames(1);
        Assert.Equal(new object[] { "one", "two" }, Lua("return table.unpack(made)"));
        Transform target = new GameObject("target").transform;
        target.position = new Vector3(5f, 0f, 0f);
        // The hud follows the target plus the bound offset, so at (7, 0, 0) it sits at (7, 1, 0);
        // bind scale 0.5 times scale 2 gives 1.
        hud.Bind(target, Vector3.up, Quaternion.identity, Vector3.one * 2f);
        hud.SetBindScale(0.5f);
        target.position = new Vector3(7f, 0f, 0f);
        Host.RunFrames(1);
        Assert.Equal(new Vector3(7f, 1f, 0f), hud.transform.position);
        Assert.Equal(Vector3.one, hud.transform.localScale);
        // RemoveSelf hides the hud; RemoveStruct then returns false for it, and the next
        // CreateStruct hands back that same object, shown again.
        Lua("a:RemoveSelf()", hud);
        Assert.False(hud.gameObject.activeSelf);
        Assert.Equal(new object[] { false }, Lua("return a:RemoveStruct(0, 1, b)", ctl, hud));
        Lua("a:CreateStruct(0, 3, function(h) again = h end, nil)", ctl);
        Assert.True(hud.gameObject.activeSelf);
        Assert.Same(hud, Lua("return again")[0]);
    }

    [Fact]
    public void TouchRoundTurnsWithADragByItselfWhenUntouchedAndReportsTaps()
    {
        UITouchRound round = UI<UITouchRound>("round", new Vector2(100f, 100f));
        Bind(UITouchRoundWrap.Register);
        Lua("a.Sensitivity = 0.5; a:SetOnClickCallBack(function(go, p) tapped = p end, 'dial')", round);
        // With Sensitivity 0.5 the drag steps of 20 and 40 turn the dial 10 and 20 degrees, 30 in
        // all.
        ExecuteEvents.Drag(round.gameObject, new PointerEventData(null), new Vector2(20f, 0f), new Vector2(40f, 0f));
        Assert.Equal(30f, round.transform.eulerAngles.z, 3);
        ExecuteEvents.Click(round.gameObject, new PointerEventData(null));
        Assert.Equal("dial", Lua("return tapped")[0]);
        // Not interactable, the next drag and tap are ignored, and auto-rounding turns the dial by
        // itself to 60.
        Lua("a.Interactable = false; a.bAutoRounding = true; a.AngularSpeed = 60; tapped = nil", round);
        ExecuteEvents.Drag(round.gameObject, new PointerEventData(null), new Vector2(20f, 0f));
        ExecuteEvents.Click(round.gameObject, new PointerEventData(null));
        Assert.Null(Lua("return tapped")[0]);
        Host.RunFrames(30);
        Assert.Equal(60f, round.transform.eulerAngles.z, 2);
    }

    [Fact]
    public void SimpleDragHandsEachStepToLua()
    {
        UISimpleDrag drag = UI<UISimpleDrag>("drag", new Vector2(100f, 100f));
        Bind(UISimpleDragWrap.Register);
        // moved sums dx times the parameter: 3 × 2 + 4 × 2 = 14; dy is not used.
        Lua("moved = 0; a:SetDragCallback(function(go, dx, dy, p) moved = moved + dx * p end, 2)", drag);
        ExecuteEvents.Drag(drag.gameObject, new PointerEventData(null), new Vector2(3f, 0f), new Vector2(4f, 1f));
        Assert.Equal(14.0, System.Convert.ToDouble(Lua("return moved")[0]));
    }

    [Fact]
    public void DragComponentCarriesAnIconAndReportsTheSlotsItPassesAndDropsOn()
    {
        Canvas canvas = new GameObject("canvas", typeof(RectTransform)).AddComponent<Canvas>();
        UIDragComponent from = UI<UIDragComponent>("from", new Vector2(40f, 40f));
        UIDragComponent to = UI<UIDragComponent>("to", new Vector2(40f, 40f));
        from.transform.SetParent(canvas.transform);
        to.transform.SetParent(canvas.transform);
        to.transform.position = new Vector3(100f, 0f, 0f);
        Bind(UIDragComponentWrap.Register);
        Lua(@"log = {}
            local function add(s) return function(go, x, y) log[#log + 1] = s .. ':' .. tostring(x):gsub(' %(.*', '') end end
            a:SetDragBeginCallback(add('begin')); a:SetDragEnterCallback(add('enter')); a:SetDragLeaveCallback(add('leave'))
            a:SetDragEndCallback(add('end')); a:SetDragCallBackParam('p')", from);
        PointerEventData e = new PointerEventData(null);
        // Step one lands on to at x 100, step two leaves it, step three returns and the drag ends
        // there.
        ExecuteEvents.Drag(from.gameObject, e, new Vector2(100f, 0f), new Vector2(100f, 0f), new Vector2(-100f, 0f));
        Assert.Equal(new object[] { "begin:p", "enter:to", "leave:to", "enter:to", "end:to" }, Lua("return table.unpack(log)"));
        Host.RunFrames(1);
        // After a frame the dragged icon is gone, leaving from and to under the canvas.
        Assert.Equal(2, canvas.transform.childCount);
    }

    [Fact]
    public void EffectNodeEndsWhenItsLifeTimeIsUpInGameOrRealTime()
    {
        UIEffectNode node = UI<UIEffectNode>("fx", new Vector2(10f, 10f));
        AppFacade.Instance.AddManager("ResourceManager", node.gameObject.AddComponent<SimpleFramework.Manager.ResourceManager>());
        Bind(UnityEngine_UI_UIEffectNodeWrap.Register);
        Lua(@"item = { ended = 0 }
            function item:OnEffectEnd() self.ended = self.ended + 1 end
            a:SetLuaFuncParam(item); a:SetEffectData(7, 'fx', 'none', 0.5, true); a:SetEffectScale(2); a:StartTimer()", node);
        // At half time scale a life of 0.5 game seconds takes twice as long in real time, so the
        // node still shows after 40 frames and is hidden by 65.
        Time.timeScale = 0.5f;
        Host.RunFrames(40);
        Assert.True(node.gameObject.activeSelf);
        Host.RunFrames(25);
        Assert.False(node.gameObject.activeSelf);
        node.gameObject.SetActive(true);
        // With false the 0.5 seconds run in real time, so 31 frames suffice at the same time
        // scale.
        Lua("a:SetEffectDuration(0.5, false); a:StartTimer()", node);
        Host.RunFrames(31);
        Assert.False(node.gameObject.activeSelf);
        // Each end calls the table's OnEffectEnd once, and scale 2 stays applied.
        Assert.Equal(2.0, System.Convert.ToDouble(Lua("return item.ended")[0]));
        Assert.Equal(Vector3.one * 2f, node.transform.localScale);
    }

    [Fact]
    public void WidgetListExMakesOnlyTheItemsInViewAndReusesThemAsItScrolls()
    {
        ScrollRect scroll = UI<ScrollRect>("list", new Vector2(100f, 60f));
        RectTransform content = (RectTransform)new GameObject("content", typeof(RectTransform)).transform;
        content.SetParent(scroll.transform, false);
        content.anchorMin = content.anchorMax = content.pivot = new Vector2(0f, 1f);
        RectTransform cell = (RectTransform)new GameObject("cell", typeof(RectTransform)).transform;
        cell.SetParent(content, false);
        cell.sizeDelta = new Vector2(50f, 20f);
        scroll.content = content;
        UIWidgetListEx list = scroll.gameObject.AddComponent<UIWidgetListEx>();
        Bind(UIWidgetListExWrap.Register);
        Lua("filled = {}; a:SetMaxItemNum(9, function(go, i, p) filled[#filled + 1] = p .. i end, '#')", list);
        // A 100 by 60 view of 50 by 20 cells fits 2 columns and 3 rows: 9 items take 5 rows, and 6
        // are filled at first.
        Assert.Equal(new[] { 2.0, 5.0, 6.0 }, Lua("return a:GetColNum(), a:GetRowNum(), #filled", list).Select(System.Convert.ToDouble));
        scroll.verticalNormalizedPosition = 0f;
        Assert.Equal(new object[] { "#6", "#7", "#8" }, Lua("return filled[7], filled[8], filled[9]"));
        // Scrolling refills existing cells, so content holds 7 children rather than one per item.
        Assert.Equal(7, content.childCount);
        Lua("a:ForceUpdateItem(8); a:ForceUpdateItem(0); a:ResetPosition()", list);
        Assert.Equal(new object[] { "#8", "#0", "#1" }, Lua("return filled[10], filled[11], filled[12]"));
    }

    [Fact]
    public void ScrollViewExtendLaysOutTheCellsLuaCountsAndFillsTheViewsInSight()
    {
        ScrollRect scroll = UI<ScrollRect>("list", new Vector2(100f, 60f));
        scroll.gameObject.AddComponent<EnhancedUI.EnhancedScroller.EnhancedScroller>();
        UIEnhancedScrollerCellViewEx prefab = UI<UIEnhancedScrollerCellViewEx>("cell", new Vector2(100f, 20f));
        prefab.cellIdentifier = "cell";
        UIScrollViewExtend list = scroll.gameObject.AddComponent<UIScrollViewExtend>();
        list.CellViewPrefab = prefab;
        Bind(UIScrollViewExtendWrap.Register);
        Lua(@"shown, seen = {}, {}
            a:SetVisibilityChangedCallBack(function(view, i, on) seen[#seen + 1] = i .. tostring(on) end)
            a:SetLuaCallBack(function(p) return 10 end, function(p, i) return i == 0 and 40 or 20 end, function() end,
                function(p, view, i) shown[#shown + 1] = p .. i end, 'row')
            a:ReloadData(0)", list);
        // Ten cells, the first 40 high and the rest 20: rows 0 and 1 exactly fill the 60-high
        // view, so only they are shown.
        Assert.Equal(new object[] { "row0", "row1" }, Lua("return table.unpack(shown)"));
        // The jump animates over 0.25 seconds; its callback has not run after 10 frames but has
        // after 20.
        Lua("a:JumpToDataIndex(9, 0, 0, false, 0.25, function() jumped = true end)", list);
        Host.RunFrames(10);
        Assert.Null(Lua("return jumped")[0]);
        Host.RunFrames(10);
        Assert.Equal(true, Lua("return jumped")[0]);
        Assert.Equal(new object[] { "row7", "row8", "row9" }, Lua("return shown[#shown - 2], shown[#shown - 1], shown[#shown]"));
        // Row 0 scrolled out of sight is reported with false.
        Assert.Contains("0false", Lua("return table.concat(seen, ' ')")[0].ToString());
        Assert.Equal(4, scroll.content.childCount);
        // With the Lua data cleared, the default count of 2 cells of size 30 is used, leaving 2
        // views active.
        Lua("a:ClearAllLuaDatas(); a:SetDefaultCellCount(2); a:SetDefaultCellSize(30); a:ReloadData(0)", list);
        Assert.Equal(2, scroll.content.Cast<Transform>().Count(t => t.gameObject.activeSelf));
    }
}
