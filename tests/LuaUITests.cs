/*
 * Tests that drive UI components and their Lua bindings through the EngineTest host, which resets
 * the scene and clock and collects log lines. Each test builds a GameObject tree by path with
 * Child, registers wrapper types into a fresh Lua state from Lua(), fires pointer events or sets
 * values, and advances frames with Host.RunFrames so updates and coroutines run. Results are read
 * back as the Lua log string from Log(), as transforms and text, or as the captured engine log.
 * Log() reads through LuaScriptMgr.Instance, so it expects that instance to be the state the test
 * created with Lua().
 */
using System.Collections;
using System.Linq;
using SimpleFramework;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class LuaUITests : EngineTest
{
    /// <summary>
    /// Walks the '/'-separated path, reusing a child found by name at each level or creating a new
    /// object with a RectTransform. It then adds the requested components to the last node only.
    /// For example, Child(panel, "OkBtn/Text", typeof(Text)) makes or finds OkBtn, puts Text under
    /// it, and adds the Text component to the leaf alone. With a null parent, the first segment
    /// becomes a scene root, as with Child(null, "a").
    /// </summary>
    static GameObject Child(Transform parent, string path, params System.Type[] comps)
    {
        Transform t = parent;
        foreach (string n in path.Split('/'))
        {
            // t is null only on the first segment when parent is null; after that it always holds
            // the node from the previous step.
            Transform c = t != null ? t.Find(n) : null;
            // Passing false keeps the new node's local values, so it sits at its parent's origin
            // instead of keeping a world position.
            if (c == null) { c = new GameObject(n, typeof(RectTransform)).transform; if (t != null) c.SetParent(t, false); }
            t = c;
        }
        foreach (System.Type ty in comps) t.gameObject.AddComponent(ty);
        return t.gameObject;
    }

    /// <summary>
    /// Event data without an EventSystem is enough for the direct ExecuteEvents calls these tests
    /// make.
    /// </summary>
    static PointerEventData Pointer() { return new PointerEventData(null); }

    /// <summary>
    /// Hosts the wait as a coroutine: got stays null while the MessageBoxOperation is pending and
    /// takes its result only when the yield resumes.
    /// </summary>
    class Waiter : MonoBehaviour
    {
        public MessageBoxResult? got;
        public IEnumerator Wait(MessageBoxOperation op) { yield return op; got = op.result; }
    }

    [Fact]
    public void MessageBoxButtonsSetTheResultAndEndTheWait()
    {
        // With no TLMessageBox in the scene yet, the returned operation already carries Ok.
        Assert.Equal(MessageBoxResult.Ok, TLMessageBox.ShowMessageBox("t", "m", MessageBoxType.Ok).result);
        GameObject root = new GameObject("root", typeof(RectTransform));
        GameObject panel = Child(root.transform, "Box");
        foreach (string p in new[] { "TitleBack/Title", "MsgBack/Msg", "OkBtn/Text", "CancelBtn/Text", "ConfirmBtn/Text" })
            Child(panel.transform, p, typeof(Text));
        TLMessageBox box = root.AddComponent<TLMessageBox>();
        // The panel's child names match the ones the assertions read Text from, such as
        // MsgBack/Msg and CancelBtn/Text.
        box._transform = (RectTransform)panel.transform;
        GameObject ok = panel.transform.Find("OkBtn").gameObject, cancel = panel.transform.Find("CancelBtn").gameObject, confirm = panel.transform.Find("ConfirmBtn").gameObject;
        ok.AddComponent<Button>().onClick.AddListener(box.OnOkBtnClick);
        cancel.AddComponent<Button>().onClick.AddListener(box.OnCancelBtnClick);
        confirm.AddComponent<Button>().onClick.AddListener(box.OnConfirmBtnClick);
        Waiter w = root.AddComponent<Waiter>();
        // Each case is (box type, button clicked, expected result). The last case shows a Cancel
        // box but clicks Ok, and expects Ok, because Ok stays active for every type except
        // Confirm.
        foreach (var (type, btn, want) in new[] { (MessageBoxType.Cancel, cancel, MessageBoxResult.Cancel), (MessageBoxType.Confirm, confirm, MessageBoxResult.Confirm), (MessageBoxType.Ok, ok, MessageBoxResult.Ok), (MessageBoxType.Cancel, ok, MessageBoxResult.Ok) })
        {
            // Cleared each round so a stale result from the previous case cannot satisfy the
            // checks.
            w.got = null;
            MessageBoxOperation op = TLMessageBox.ShowMessageBox("Title", "Msg", type, cancelstring: "No");
            w.StartCoroutine(w.Wait(op));
            // Three frames pass with no click, so the wait must still be pending.
            Host.RunFrames(3);
            Assert.Null(w.got);
            Assert.Equal("Msg", panel.transform.Find("MsgBack/Msg").GetComponent<Text>().text);
            Assert.Equal("No", panel.transform.Find("CancelBtn/Text").GetComponent<Text>().text);
            // Confirm swaps buttons: the confirm button is shown only for Confirm, and Ok is shown
            // for every other type.
            Assert.Equal(type == MessageBoxType.Confirm, confirm.activeSelf);
            Assert.Equal(type != MessageBoxType.Confirm, ok.activeSelf);
            ExecuteEvents.Click(btn, Pointer());
            // Two frames let the coroutine resume after the click and copy the result.
            Host.RunFrames(2);
            Assert.Equal(want, w.got);
            Assert.False(panel.activeSelf);
        }
    }

    // A fresh Lua state whose rec(s) appends to a log that Log() reads back joined by ';'.
    static LuaScriptMgr Lua(string script)
    {
        LuaScriptMgr mgr = new LuaScriptMgr();
        // The prelude defines log and rec ahead of the script so the script's functions can call
        // rec. The newline keeps the two chunks apart.
        mgr.DoString("log = {} function rec(s) log[#log + 1] = s end\n" + script);
        return mgr;
    }

    /// <summary>
    /// Index 0 is the first value the chunk returns. For example, after rec('a') and rec('b'), this
    /// yields "a;b".
    /// </summary>
    static string Log() { return (string)LuaScriptMgr.Instance.DoString("return table.concat(log, ';')")[0]; }

    [Fact]
    public void LuaBehaviourCallsThePanelTableAndBindsControlEventsToLua()
    {
        // The Panel table supplies the lifecycle entries LuaBehaviour calls, and Bind wires each
        // control type to a logging callback. Unbind removes the click and toggle bindings and
        // calls OnDestory on the touch area. Touch sends down, exit and up in that order.
        LuaScriptMgr mgr = Lua(@"
            Panel = {}
            function Panel.Awake(go) rec('awake') end
            function Panel.Start() rec('start ' .. tostring(Panel.gameObject ~= nil)) end
            function Panel.OnClick() rec('onclick') end
            function Panel.Bind(lb, btn, tog, scr, inp, dd, item, ta)
                lb:AddClick(btn, function(go, p) rec('click ' .. p) end, 'P')
                lb:AddToggle(tog, function(go, on) rec('toggle ' .. tostring(on)) end)
                lb:AddSliderValueChanged('Slider', function(go, v) rec('slider ' .. v) end)
                lb:AddScrollValueChanged(scr, function(go, v) rec('scroll ' .. v.y) end)
                lb:AddInputFieldEndEdit(inp, function(go, s) rec('end ' .. s) end)
                lb:AddInputFieldValueChanged(inp, function(go, s) rec('value ' .. s) end)
                lb:AddDropDownValueChanged(dd, function(go, i) rec('dd ' .. i) end)
                lb:AddItemEvent(item, function(go) rec('item') end, function(go, down) rec('long ' .. tostring(down)) end)
                lb:AddTouchInAreaEvent(ta, function(go, inside) rec('touch ' .. tostring(inside)) end)
            end
            function Panel.Unbind(lb, btn, tog, ta) lb:DelClick(btn) lb:DelToggle(tog) ta:OnDestory() end
            function Panel.Touch(ta, data) ta:OnPointerDown(data) ta:OnPointerExit(data) ta:OnPointerUp(data) end");
        // Wrappers must be registered before Lua can call methods on the LuaBehaviour and
        // UITouchInArea objects passed in.
        SimpleFramework_LuaBehaviourWrap.Register(mgr.L);
        UITouchInAreaWrap.Register(mgr.L);
        GameObject root = new GameObject("PanelStructure", typeof(RectTransform));
        GameObject btn = Child(root.transform, "Btn", typeof(Button)), tog = Child(root.transform, "Tog", typeof(Toggle));
        Slider slider = Child(root.transform, "Slider", typeof(Slider)).GetComponent<Slider>();
        ScrollRect scr = Child(root.transform, "Scroll", typeof(ScrollRect)).GetComponent<ScrollRect>();
        InputField inp = Child(root.transform, "Input", typeof(InputField)).GetComponent<InputField>();
        Dropdown dd = Child(root.transform, "Drop", typeof(Dropdown)).GetComponent<Dropdown>();
        // Three options make value 2 a valid index, which the log records as 'dd 2'.
        dd.options.AddRange(new[] { new Dropdown.OptionData("a"), new Dropdown.OptionData("b"), new Dropdown.OptionData("c") });
        GameObject item = Child(root.transform, "Item", typeof(UIItemEvent)), ta = Child(root.transform, "Area", typeof(UITouchInArea));
        LuaBehaviour lb = root.AddComponent<LuaBehaviour>();
        // One frame runs Awake and Start. 'start true' in the log shows Panel.gameObject is
        // already set when Start runs.
        Host.RunFrames(1);
        root.SendMessage("OnClick");
        // The root is renamed from PanelStructure to the Lua table's name.
        Assert.Equal("Panel", root.name);
        // Binding twice replaces the first binding.
        for (int i = 0; i < 2; i++) Util.CallMethod("Panel", "Bind", lb, btn, tog, scr.gameObject, inp.gameObject, dd.gameObject, item, ta);
        // Each event appears only once in the expected log, which is how the replacement by the
        // second Bind is checked.
        ExecuteEvents.Click(btn, Pointer());
        ExecuteEvents.Click(tog, Pointer());
        // The slider was bound in Lua by the name 'Slider' rather than by passing the object.
        slider.value = 0.5f;
        scr.onValueChanged.Invoke(new Vector2(0f, 0.25f));
        // Focusing the field, typing and leaving it gives 'value hi' before 'end hi'.
        ExecuteEvents.Click(inp.gameObject, Pointer());
        inp.text = "hi";
        inp.DeactivateInputField();
        dd.value = 2;
        // This plain click logs 'item'. The press held for 40 frames then logs 'long true', and
        // the release logs 'long false'.
        ExecuteEvents.Click(item, Pointer());
        ExecuteEvents.Execute(item, Pointer(), ExecuteEvents.pointerDownHandler);
        Host.RunFrames(40);
        ExecuteEvents.Execute(item, Pointer(), ExecuteEvents.pointerUpHandler);
        // A click right after the long press adds no second 'item' entry to the expected log.
        ExecuteEvents.Execute(item, Pointer(), ExecuteEvents.pointerClickHandler);
        // Three pointer calls give only two entries, 'touch true' then 'touch false'.
        Util.CallMethod("Panel", "Touch", ta.GetComponent<UITouchInArea>(), Pointer());
        Util.CallMethod("Panel", "Unbind", lb, btn, tog, ta.GetComponent<UITouchInArea>());
        // After Unbind, these clicks add nothing to the log, as its last entry is the touch from
        // before.
        ExecuteEvents.Click(btn, Pointer());
        ExecuteEvents.Click(tog, Pointer());
        ExecuteEvents.Click(ta, Pointer());
        Assert.Equal("awake;start true;onclick;click P;toggle true;slider 0.5;scroll 0.25;value hi;end hi;dd 2;item;long true;long false;touch true;touch false", Log());
        // Binding a click also adds a UISound to the button.
        Assert.NotNull(btn.GetComponent<UISound>());
        Assert.DoesNotContain(Logs, l => l.StartsWith("Exception") || l.StartsWith("Error"));
    }

    [Fact]
    public void ClickComRunsItsNamedLuaFunctionsUnlessItsIdIsZero()
    {
        // The SystemOpenManager functions log each cell callback with its id. SetParam sets the
        // component's Param from Lua and logs clickID.
        LuaScriptMgr mgr = Lua(@"
            SystemOpenManager = {}
            function SystemOpenManager.OnCellInit(go, id, p) rec('init ' .. id .. ' ' .. tostring(p)) end
            function SystemOpenManager.OnCellClick(go, id, p) rec('click ' .. id .. ' ' .. tostring(p)) end
            function SystemOpenManager.OnVisibleChanged(go, id, v, p) rec('visible ' .. id .. ' ' .. tostring(v)) end
            function SystemOpenManager.CellOnDestroy(id) rec('destroy ' .. id) end
            function SetParam(com) com.Param = 'x' rec('id ' .. com.clickID) end");
        UIClickComWrap.Register(mgr.L);
        // off never gets a clickID, and none of its clicks, visibility changes or destruction
        // appear in the log.
        UIClickCom cell = new GameObject("cell").AddComponent<UIClickCom>(), off = new GameObject("off").AddComponent<UIClickCom>();
        cell.clickID = 7;
        // The first frame logs 'init 7 nil'. Setting Param through SetParam then logs 'init 7 x'
        // before 'id 7', so assigning Param reruns the init callback.
        Host.RunFrames(1);
        mgr.GetLuaFunction("SetParam").Call(cell);
        foreach (UIClickCom c in new[] { cell, off })
        {
            ExecuteEvents.Click(c.gameObject, Pointer());
            c.SendMessage("OnBecameVisible");
            c.SendMessage("OnBecameInvisible");
            // Destroy takes effect at the end of a frame, so 'destroy 7' appears only after the
            // next RunFrames.
            Object.Destroy(c.gameObject);
        }
        Host.RunFrames(1);
        Assert.Equal("init 7 nil;init 7 x;id 7;click 7 x;visible 7 true;visible 7 false;destroy 7", Log());
    }

    [Fact]
    public void JoystickKnobFollowsTheDragReportsTheSmoothedHeadingAndResetsOnRelease()
    {
        // OnMove logs the heading rounded to whole degrees. For example, the first step's heading
        // toward (100,10) is about 5.7°, which prints as 6.
        Lua("JoyStickPanel = {} function JoyStickPanel.OnMove(a) rec(string.format('%.0f', a)) end function JoyStickPanel.OnMoveEnd() rec('end') end");
        GameObject stick = new GameObject("stick", typeof(RectTransform));
        GameObject knob = Child(stick.transform, "dir");
        NewJoyStickController joy = stick.AddComponent<NewJoyStickController>();
        joy.dirObject = knob;
        Host.RunFrames(1);
        // The knob stays hidden until a drag begins.
        Assert.False(knob.activeSelf);
        PointerEventData data = Pointer();
        data.position = new Vector2(100f, 0f);
        ExecuteEvents.Execute(stick, data, ExecuteEvents.beginDragHandler);
        foreach (Vector2 step in new[] { new Vector2(0f, 10f), new Vector2(-10f, 0f) })
        {
            data.position += step;
            ExecuteEvents.Execute(stick, data, ExecuteEvents.dragHandler);
        }
        // First heading is from the screen origin to (100,10); the next averages in the previous one.
        Assert.True(knob.activeSelf);
        // After the two steps from (100,0), the knob's world position equals the pointer at
        // (90,10).
        Assert.Equal(new Vector3(90f, 10f, 0f), knob.transform.position);
        Host.RunFrames(2);
        ExecuteEvents.Execute(stick, data, ExecuteEvents.endDragHandler);
        Host.RunFrames(2);
        // The log shows 6 from the first drag step, 93 for the later updates while held, then
        // 'end' on release.
        Assert.Equal("6;93;93;93;end", Log());
        // After release, the knob keeps its last heading as its z rotation while it is hidden.
        Assert.Equal(93f, knob.transform.localEulerAngles.z, 0);
        Assert.False(knob.activeSelf);
    }

    [Fact]
    public void ScrollViewSizesContentFromCellsMovesToAnIndexAndAddsAndRemovesCells()
    {
        // Setup adds a twice. CellNum 3 and the logged error show the duplicate is rejected.
        // ContentSize is 3×100 + 2×10 = 320. Index 3 is out of range for three cells.
        LuaScriptMgr mgr = Lua(@"
            function Setup(sv, scroll, content, size, space, a, b, c)
                sv:InitTrans(scroll, content) sv:InitCellCfg(size, space) sv:InitContentAnchorAndPivot()
                sv:AddCell(a) sv:AddCell(b) sv:AddCell(c) sv:AddCell(a)
                rec(sv.CellNum .. ' ' .. sv.ContentSize.x .. ' ' .. tostring(sv:CheckIdxIsValid(3)))
                sv:MoveToIdx(2)
            end
            function Remove(sv, b) sv:RemoveCell(b) rec(sv.CellNum) end");
        ScrollViewExntenWrap.Register(mgr.L);
        GameObject scroll = new GameObject("scroll", typeof(RectTransform));
        ((RectTransform)scroll.transform).sizeDelta = new Vector2(200f, 50f);
        GameObject content = Child(scroll.transform, "content");
        ScrollViewExnten sv = scroll.AddComponent<ScrollViewExnten>();
        // The cells start as scene roots. AddCell reparents them under content.
        Transform[] cells = { Child(null, "a").transform, Child(null, "b").transform, Child(null, "c").transform };
        mgr.GetLuaFunction("Setup").Call(sv, scroll.transform, content.transform, new Vector2(100f, 50f), new Vector2(10f, 0f), cells[0], cells[1], cells[2]);
        Assert.Equal(320f, ((RectTransform)content.transform).rect.width);
        Assert.Same(content.transform, cells[2].parent);
        // Forty frames give MoveToIdx(2) time to reach its target.
        Host.RunFrames(40);
        // The overflow of 120 is spread over the indices, so the last one aligns the right edges.
        Assert.Equal(-120f, ((RectTransform)content.transform).anchoredPosition.x, 3);
        // The expected values step by one cell plus spacing, 110, and are capped at the overflow:
        // index 2 would be -220 but is -120.
        Assert.Equal(new[] { 0f, -110f, -120f }, new[] { 0, 1, 2 }.Select(i => sv.GetIdxPos(i).x));
        mgr.GetLuaFunction("Remove").Call(sv, cells[1]);
        // RemoveCell destroys the cell, which Unity's overloaded == reports as null. The width
        // shrinks to 2×100 + 10 = 210.
        Assert.True(cells[1] == null);
        Assert.Equal(210f, ((RectTransform)content.transform).rect.width);
        // Lua prints the float width as "320.0".
        Assert.Equal("3 320.0 false;2", Log());
        Assert.Contains("Error: AddCell Fail trans a has exist", Logs);
    }

    /// <summary>
    /// Builds a list whose template card holds an Image, and leaves the template inactive.
    /// </summary>
    static UIWidgetList WidgetList()
    {
        GameObject root = new GameObject("list", typeof(RectTransform));
        GameObject card = Child(root.transform, "card");
        Child(card.transform, "img", typeof(Image));
        card.SetActive(false);
        UIWidgetList wl = root.AddComponent<UIWidgetList>();
        wl._uiTemplate = card;
        return wl;
    }

    [Fact]
    public void CardListLaysOutAndScalesCardsAndDragOrMovesChangeTheIndex()
    {
        // Cards shows five items, spaced 100 apart, with a callback that logs old>new indices,
        // then centres index 2. Step moves right and then back left.
        LuaScriptMgr mgr = Lua(@"
            function Cards(cl, wl)
                wl:SetActiveItemNum(5)
                cl:SetPosStep(100)
                cl:Init(wl, function(old, new) rec(old .. '>' .. new) end)
                cl:MoveToIdx(2)
            end
            function Step(cl) cl:MoveRight() cl:MoveLeft() end");
        UICardListWrap.Register(mgr.L);
        UIWidgetListWrap.Register(mgr.L);
        UIWidgetList wl = WidgetList();
        UICardList cl = new GameObject("cards", typeof(RectTransform)).AddComponent<UICardList>();
        mgr.GetLuaFunction("Cards").Call(cl, wl);
        mgr.GetLuaFunction("Step").Call(cl);
        Transform[] cards = wl.WidgeList.ConvertAll(g => g.transform).ToArray();
        // With index 2 centred, scale drops by 0.2 per step away from it, and x is (i - 2) × 100.
        Assert.Equal(new[] { 1f, 0.8f, 0.6f }, new[] { cards[2].localScale.x, cards[1].localScale.x, cards[0].localScale.x });
        Assert.Equal(new[] { -200f, -100f, 0f, 100f }, new[] { 0, 1, 2, 3 }.Select(i => ((RectTransform)cards[i]).anchoredPosition.x));
        Assert.Equal(0.512f, cards[1].GetComponentInChildren<Image>().color.a, 3);
        // The centred card gets sibling index 5, so it is drawn after its siblings.
        Assert.Equal(5, cards[2].GetSiblingIndex());
        PointerEventData data = Pointer();
        // A leftward drag of 20 moves to index 3. The log reads -1>2 for the first move, 2>3 and
        // 3>2 for Step, then 2>3 for this drag.
        ExecuteEvents.Drag(cl.gameObject, data, new Vector2(-20f, 0f));
        Host.RunFrames(20);
        Assert.Equal(0f, ((RectTransform)cards[3]).anchoredPosition.x);
        Assert.Equal("-1>2;2>3;3>2;2>3", Log());
        // A drag back while the last one still eases settles on the new card alone.
        ExecuteEvents.Drag(cl.gameObject, data, new Vector2(-20f, 0f));
        Host.RunFrames(1);
        // After this drag, only the final resting position is checked.
        ExecuteEvents.Drag(cl.gameObject, data, new Vector2(40f, 0f));
        Host.RunFrames(30);
        Assert.Equal(0f, ((RectTransform)cards[3]).anchoredPosition.x);
    }

    [Fact]
    public void WidgetListCachesOrDestroysItemsAndShowsExItemsOnePerFrame()
    {
        LuaScriptMgr mgr = Lua(@"
            function Set(wl, n, ex) local f = function(t, i, a) rec(i .. a) end if ex then wl:SetActiveItemNumEx(n, f, '!') else wl:SetActiveItemNum(n, f, '.') end end");
        UIWidgetListWrap.Register(mgr.L);
        UIWidgetList wl = WidgetList();
        mgr.GetLuaFunction("Set").Call(wl, 3, false);
        mgr.GetLuaFunction("Set").Call(wl, 1, false);
        // Shrinking from 3 to 1 keeps all three items, with the extra ones deactivated.
        Assert.Equal(3, wl.WidgeList.Count);
        Assert.False(wl.WidgeList[2].activeSelf);
        mgr.GetLuaFunction("Set").Call(wl, 3, true);
        // The Ex call has not shown anything yet, so the count stays 1. The five frames then log
        // 0!, 1! and 2! one per frame.
        Assert.Equal(1, wl.GetActiveItemNum());
        Host.RunFrames(5);
        wl._ifCacheItem = false;
        wl.maxItemNum = 2;
        wl.SetActiveItemNum(5);
        Host.RunFrames(1);
        // With caching off and a cap of 2, asking for 5 leaves only two items and logs nothing.
        Assert.Equal(2, wl.WidgeList.Count);
        Assert.Equal("0.;1.;2.;0.;0!;1!;2!", Log());
    }

    /// <summary>
    /// Only the position is set, which is all the gesture checks use.
    /// </summary>
    static Touch At(float x, float y) { return new Touch { position = new Vector2(x, y) }; }

    [Fact]
    public void DebugConsoleOfTheStartOpensOnItsGestureRunsATypedLuaLineAndKeepsLogAndExceptions()
    {
        Application.dataPath = System.IO.Path.Combine(System.AppContext.BaseDirectory, "data");
        Application.persistentDataPath = System.IO.Directory.CreateTempSubdirectory().FullName;
        System.IO.File.WriteAllText(System.IO.Path.Combine(Application.persistentDataPath, "decompressed.record"), "1"); // unpacked at an earlier launch
        new GameObject("GameManager").AddComponent<SimpleFramework.Manager.GameManager>();
        DebugManager dm = DebugManager.Instance();
        GameObject panel = dm.debugPanel.gameObject;
        // The gesture is tested on Android with a portrait 1080×1920 screen.
        Application.platform = RuntimePlatform.Android;
        Screen.width = 1080;
        Screen.height = 1920;
        try
        {
            // Two fingers in one corner leave another corner empty.
            Input.SetTouches(At(10, 10), At(20, 20), At(1070, 10), At(10, 1910));
            Host.RunFrames(4);
            Assert.False(panel.activeSelf);
            // Held fingers toggle once; lifting them all lets the next gesture close it.
            Input.SetTouches(At(10, 10), At(1070, 10), At(10, 1910), At(1070, 1910));
            Host.RunFrames(12);
            Assert.True(panel.activeSelf && dm.backImage.enabled);
            Input.SetTouches();
            Host.RunFrames(4);
            Input.SetTouches(At(10, 10), At(1070, 10), At(10, 1910), At(1070, 1910));
            Host.RunFrames(4);
            Assert.False(panel.activeSelf);
        }
        finally
        {
            // Restores the desktop platform and clears touches even if an assertion fails, so the
            // later steps run off Android.
            Application.platform = RuntimePlatform.LinuxPlayer;
            Input.SetTouches();
        }
        // On the desktop platform, a press and release of Home opens the panel.
        Input.PressKey(KeyCode.Home);
        Input.ReleaseKey(KeyCode.Home);
        Host.RunFrames(1);
        Assert.True(panel.activeSelf);
        // Each line runs when the field is deactivated. The output keeps only the latest run, so
        // it shows the red error from error('bad').
        foreach (string line in new[] { "return 1 + 2, 'x'", "error('bad')" })
        {
            dm.scriptInput.ActivateInputField();
            dm.scriptInput.text = line;
            dm.scriptInput.DeactivateInputField();
        }
        Debug.LogException(new System.InvalidOperationException("boom"));
        // A logged exception opens the exception panel with its message.
        Assert.True(dm.ExceptionPanel.activeSelf);
        Assert.Contains("boom", dm.ExceptionOutput.text);
        dm.WriteLog("one");
        dm.WriteLogFormat("{0}-{1}", 2, 3);
        // Each entry is yellow, prefixed with a bracketed time, ends with a newline, and appears
        // in call order.
        Assert.Matches(@"^<color=yellow>\[\d\d:\d\d:\d\d\]one</color>\n<color=yellow>\[\d\d:\d\d:\d\d\]2-3</color>\n$", dm.logOut.text);
        Assert.StartsWith("<color=red>", dm.scriptOutput.text);
        Assert.Contains("bad", dm.scriptOutput.text);
        dm.scriptInput.text = "return 1 + 2, 'x'";
        dm.DoLuaScrpt();
        // Each returned value gets its own line, numbered with two digits as Res00, Res01 and so
        // on.
        Assert.Matches(@"^<color=white>\d\d:\d\d:\d\d>>    RunTime>>.*     Result>>\nRes00>>3\nRes01>>x\n</color>$", dm.scriptOutput.text);
    }
}
