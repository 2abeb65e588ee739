/*
 * Registers Lua bindings for outside library types on a fresh Lua state, drives each type from Lua
 * source, and checks both the C# objects and the values the script returns. Lua runs a chunk and
 * returns its results as an object array. Set pushes a C# object in as a Lua global, and Fails
 * expects a script exception whose message holds a given text. Lua numbers come back as double, so
 * results are cast or converted before they are compared.
 */
using System;
using CinemaDirector;
using EnhancedUI.EnhancedScroller;
using LuaInterface;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using YIMEngine;

/// <summary>The Wraps of outside types, each driven from a Lua script through the bridge.</summary>
public class OutsideWrapsTests : EngineTest
{
    /// <summary>
    /// One Lua state per test instance; xUnit builds a new instance for each test, so globals set
    /// in one test do not reach another.
    /// </summary>
    readonly LuaScriptMgr mgr = new LuaScriptMgr();

    object[] Lua(string code) { return mgr.DoString(code); }

    /// <summary>
    /// Builds a Lua function that assigns its second argument to the global named by its first. The
    /// C# value then crosses the bridge as an ordinary call argument.
    /// </summary>
    void Set(string name, object value) { ((LuaFunction)Lua("return function(k, v) _G[k] = v end")[0]).Call(name, value); }

    void Fails(string code, string message) { Assert.Contains(message, Assert.Throws<LuaScriptException>(() => Lua(code)).Message); }

    [Fact]
    public void AndroidClassCallsReachTheBridgeAndNewChecksItsArguments()
    {
        AndroidJavaObjectWrap.Register(mgr.L);
        AndroidJavaClassWrap.Register(mgr.L);
        // Calls is a shared static record of "class.method" strings, cleared so that only this
        // script's two calls are compared.
        AndroidJavaObject.Calls.Clear();
        Lua(@"local c = UnityEngine.AndroidJavaClass.New('com.game.Bridge')
              c:CallStatic('init', 1, 'x')
              UnityEngine.AndroidJavaObject.New('a.B', 5):Call('run')");
        Assert.Equal(new[] { "com.game.Bridge.init", "a.B.run" }, AndroidJavaObject.Calls);
        // New with two strings matches no constructor overload, so the binding raises its argument
        // error.
        Fails("UnityEngine.AndroidJavaClass.New('a', 'b')", "invalid arguments to method: AndroidJavaClass.New");
    }

    [Fact]
    public void ColorBlockFieldsWriteBackIntoTheLuaCopy()
    {
        UnityEngine_UI_ColorBlockWrap.Register(mgr.L);
        object[] r = Lua(@"local cb = UnityEngine.UI.ColorBlock.defaultColorBlock
                           local same = cb == UnityEngine.UI.ColorBlock.defaultColorBlock
                           cb.fadeDuration = 0.5
                           return cb.fadeDuration, same, cb:Equals(UnityEngine.UI.ColorBlock.defaultColorBlock), cb");
        // The struct read from defaultColorBlock is a copy. Two reads compare equal, but after
        // fadeDuration is written on the copy it no longer Equals a fresh read, and the returned
        // copy carries 0.5 back to C#.
        Assert.Equal(0.5, (double)r[0], 3);
        Assert.Equal(true, r[1]);
        Assert.Equal(false, r[2]);
        Assert.Equal(0.5f, ((ColorBlock)r[3]).fadeDuration);
        Fails("UnityEngine.UI.ColorBlock.New(1)", "");
    }

    /// <summary>
    /// A mesh effect that shifts every vertex one unit along x, so each ModifyMesh overload shows
    /// whether it ran.
    /// </summary>
    class ShiftX : BaseMeshEffect
    {
        public override void ModifyMesh(VertexHelper vh)
        {
            UIVertex v = new UIVertex();
            // PopulateUIVertex fills v from the helper and SetUIVertex writes it back at the same
            // index; without the write-back the shift would be lost.
            for (int i = 0; i < vh.currentVertCount; i++) { vh.PopulateUIVertex(ref v, i); v.position.x += 1f; vh.SetUIVertex(v, i); }
        }
    }

    [Fact]
    public void MeshEffectOverloadIsChosenByTheArgumentType()
    {
        UnityEngine_UI_BaseMeshEffectWrap.Register(mgr.L);
        GameObject go = new GameObject("fx", typeof(RectTransform));
        VertexHelper vh = new VertexHelper();
        vh.AddVert(Vector3.zero, Color.white, Vector2.zero);
        Mesh mesh = new Mesh { vertices = new[] { new Vector3(5f, 0f, 0f) }, triangles = new int[0] };
        Set("fx", go.AddComponent<ShiftX>());
        Set("vh", vh);
        Set("mesh", mesh);
        // Both calls use the same Lua name. The binding picks the VertexHelper or the Mesh
        // overload from the argument's runtime type, and the mesh vertex moves from 5 to 6 through
        // the same shift.
        Lua("fx:ModifyMesh(vh) fx:ModifyMesh(mesh)");
        UIVertex moved = new UIVertex();
        vh.PopulateUIVertex(ref moved, 0);
        Assert.Equal(1f, moved.position.x);
        Assert.Equal(6f, mesh.vertices[0].x);
        Fails("fx:ModifyMesh('x')", "invalid arguments to method: UnityEngine.UI.BaseMeshEffect.ModifyMesh");
        // The abstract base type has no constructor binding, so New is refused.
        Fails("UnityEngine.UI.BaseMeshEffect.New()", "does not have a constructor function");
    }

    [Fact]
    public void TextMeshProTextIsSetFormattedAndMeasuredFromLua()
    {
        TMPro_TMP_TextWrap.Register(mgr.L);
        TMPro_TextMeshProUGUIWrap.Register(mgr.L);
        GameObject go = new GameObject("label", typeof(RectTransform));
        TextMeshProUGUI t = go.AddComponent<TextMeshProUGUI>();
        Set("t", t);
        object[] r = Lua(@"t.fontSize = 20
                           t.text = '<b>ab</b>c'
                           local parsed, width = t:GetParsedText(), t.preferredWidth
                           t:SetText('Score {0} / {1:1}', 7, 2.26)
                           t.maskOffset = { x = 1, y = 2, z = 3, w = 4 }
                           t:UpdateFontAsset()
                           return parsed, width, t.text, t.maskOffset.z");
        // Rich-text tags are stripped from the parsed text, and preferredWidth is read before
        // SetText replaces the text.
        Assert.Equal("abc", r[0]);
        Assert.Equal(30.0, (double)r[1], 3);
        // The format item {1:1} shows the second value with one decimal, so 2.26 becomes 2.3.
        Assert.Equal("Score 7 / 2.3", t.text);
        // A Lua table with x, y, z and w fields is accepted as the Vector4 mask offset, and z
        // reads back as 3.
        Assert.Equal(3.0, (double)r[3], 3);
        Assert.True(t.havePropertiesChanged);
        Fails("t:SetText()", "invalid arguments to method: TMPro.TMP_Text.SetText");
    }

    /// <summary>Ten cells of 100, each view a UIEnhancedScrollerCellViewEx made from one prefab.</summary>
    class TenCells : IEnhancedScrollerDelegate
    {
        public UIEnhancedScrollerCellViewEx prefab;
        public int GetNumberOfCells(EnhancedScroller scroller) { return 10; }
        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex) { return 100f; }
        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            // Asks the scroller for a view of the prefab's kind, so every row is made from that
            // one prefab.
            return scroller.GetCellView(prefab);
        }
    }

    EnhancedScroller MakeScroller(TenCells cells)
    {
        GameObject go = new GameObject("list", typeof(RectTransform));
        ((RectTransform)go.transform).sizeDelta = new Vector2(200f, 300f);
        go.AddComponent<ScrollRect>();
        EnhancedScroller s = go.AddComponent<EnhancedScroller>();
        GameObject prefab = new GameObject("row", typeof(RectTransform));
        cells.prefab = prefab.AddComponent<UIEnhancedScrollerCellViewEx>();
        cells.prefab.cellIdentifier = "row";
        // The prefab stays inactive so it never shows as a row itself.
        prefab.SetActive(false);
        s.Delegate = cells;
        return s;
    }

    [Fact]
    public void ScrollerLaysOutRecyclesAndTweensToADataIndexFromLua()
    {
        EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.Register(mgr.L);
        EnhancedUI_EnhancedScroller_EnhancedScroller_TweenTypeWrap.Register(mgr.L);
        TenCells cells = new TenCells();
        EnhancedScroller s = MakeScroller(cells);
        Set("s", s);
        object[] r = Lua(@"s.spacing = 10
                           s:ReloadData(0)
                           done = false
                           s:JumpToDataIndex(6, 0, 0, false, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInOutQuad, 0.5,
                               function() done = true end)
                           return s.spacing, s.NumberOfCells, s.StartDataIndex, s.EndDataIndex, s.IsTweening");
        // The results mix ints, floats and booleans, so numbers are normalised to double. From
        // position 0, rows 0 (0..100), 1 (110..210) and 2 (220..320) are visible, so the indices
        // run from 0 to 2.
        Assert.Equal(new object[] { 10.0, 10.0, 0.0, 2.0, true }, Array.ConvertAll(r, v => v is bool ? v : Convert.ToDouble(v)));
        Host.RunFrames(40);
        Assert.Equal(true, Lua("return done")[0]);
        // Forty frames outlast the 0.5 s tween. Data index 6 sits at 6 × 110 = 660, and from there
        // rows 6, 7 and 8 fill the 300-unit viewport.
        Assert.Equal(660f, s.ScrollPosition, 3);
        Assert.Equal(6, s.StartDataIndex);
        Assert.Equal(8, s.EndDataIndex);
        Assert.Equal(4, s.ScrollRect.content.childCount);
        Fails("s:ReloadData()", "");
    }

    [Fact]
    public void CellViewsRefreshThroughTheirLuaFunctionAndKeepLuaValues()
    {
        EnhancedUI_EnhancedScroller_EnhancedScrollerCellViewWrap.Register(mgr.L);
        UIEnhancedScrollerCellViewExWrap.Register(mgr.L);
        TenCells cells = new TenCells();
        EnhancedScroller s = MakeScroller(cells);
        s.ReloadData(0f);
        EnhancedScrollerCellView first = s.ScrollRect.content.GetComponentsInChildren<UIEnhancedScrollerCellViewEx>()[0];
        Set("view", first);
        // RefreshCellView calls lua_RefreshCellView with lua_Param as self and the view as
        // argument, so the handler sees dataIndex 4 and the value stored under 'k'. lua_Param
        // reads back as the same table.
        object[] r = Lua(@"local item = { seen = {} }
                           function item:Refresh(v) table.insert(self.seen, v.dataIndex .. ':' .. v:GetObject('k')) end
                           view:SetObject('k', 'hi')
                           view.lua_Param = item
                           view.lua_RefreshCellView = item.Refresh
                           view.dataIndex = 4
                           view:RefreshCellView()
                           return item.seen[1], view.active, view.lua_Param == item");
        Assert.Equal(new object[] { "4:hi", true, true }, r);
        Fails("view:GetObject()", "");
        Fails("EnhancedUI.EnhancedScroller.EnhancedScrollerCellView.New()", "does not have a constructor function");
    }

    [Fact]
    public void CutscenePlaysPausesAndFinishesWithTheFrames()
    {
        CinemaDirector_CutsceneWrap.Register(mgr.L);
        Cutscene cs = new GameObject("cg").AddComponent<Cutscene>();
        int finished = 0;
        cs.CutsceneFinished += c => finished++;
        Set("cs", cs);
        Lua("cs.Duration = 1 cs:Play()");
        Host.RunFrames(30);
        object[] r = Lua("cs:Pause() return cs.RunningTime");
        // With a duration of 1, 30 frames of play reach 0.5 s. While paused, 30 more frames leave
        // RunningTime unchanged.
        Assert.Equal(0.5, (double)r[0], 2);
        Host.RunFrames(30);
        Assert.Equal(0.5f, cs.RunningTime, 2);
        Lua("cs:resume()");
        // Thirty-one frames carry the running time past the 1 s end, which sets the state to
        // Inactive and raises CutsceneFinished once.
        Host.RunFrames(31);
        Assert.Equal(CutsceneState.Inactive, cs.State);
        Assert.Equal(1, finished);
        Lua("cs:Play() cs.IsSkippable = false cs:Skip()");
        // With IsSkippable false, Skip leaves the cutscene playing; once it is true, Skip ends it
        // and the finished count reaches 2.
        Assert.Equal(CutsceneState.Playing, cs.State);
        Lua("cs.IsSkippable = true cs:Skip()");
        Assert.Equal(2, finished);
        Fails("cs:UpdateCutscene()", "");
    }

    [Fact]
    public void ContrastVignetteSettingsReachItsMaterialOnApply()
    {
        Colorful_BaseEffectWrap.Register(mgr.L);
        Colorful_ContrastVignetteWrap.Register(mgr.L);
        GameObject cam = MainCamera();
        Set("v", cam.AddComponent<Colorful.ContrastVignette>());
        Set("shader", Shader.Find("Hidden/Colorful/Contrast Vignette"));
        Set("src", new RenderTexture(64, 64, 0));
        object[] r = Lua(@"v.Shader = shader
                           v.Darkness = 40
                           v:Apply(src, src)
                           local d = v.Darkness
                           v:ReSetParam()
                           return d, v.Darkness, v.Material");
        Assert.Equal(40.0, (double)r[0], 3);
        Assert.Equal(0.0, (double)r[1], 3);
        // Apply copies Darkness into the material's _Params.y. ReSetParam then puts Darkness back
        // to 0 without touching the material, which still holds 40.
        Assert.Equal(40f, ((Material)r[2]).GetVector("_Params").y);
        Fails("v:ReSetParam(1)", "");
    }

    [Fact]
    public void ChatManagerHandsTheSdkAnswersOnToLua()
    {
        YMIMManagerWrap.Register(mgr.L);
        IMAPI.Reset();
        Set("im", new GameObject("im").AddComponent<YMIMManager>());
        object[] r = Lua(@"YMIMHandler = { log = {} }
                           local log = YMIMHandler.log
                           function YMIMHandler.OnLogin(code, user) table.insert(log, 'login ' .. user) end
                           function YMIMHandler.OnJoinRoom(code, room) table.insert(log, 'join ' .. room) end
                           function YMIMHandler.OnSendMessageStatus(id, code) table.insert(log, 'sent ' .. id) end
                           function YMIMHandler.OnRecvMessage(kind, chat, from, to, id, text) table.insert(log, from .. ': ' .. text) end
                           local early = im:Login('u1', 'pw', 'tok')
                           im:Init()
                           local ok = im:Login('u1', 'pw', 'tok')
                           im:JoinChatRoom('r1')
                           local id = im:SendTextMessage('r1', true, 'hello')
                           return early, ok, id");
        // Login before Init returns false and after Init returns true. The functions in the global
        // YMIMHandler table are called back for the login, the join and the send, whose id is 1.
        Assert.Equal(new object[] { false, true, 1.0 }, new object[] { r[0], r[1], Convert.ToDouble(r[2]) });
        // A text message pushed through the chat API object reaches OnRecvMessage, which logs
        // sender and content. The log shows all four callbacks in call order.
        IMAPI.Instance().Receive(new TextMessage { RequestID = 9, SenderID = "u2", RecvID = "r1", Content = "hey" });
        Assert.Equal("login u1|join r1|sent 1|u2: hey", Lua("return table.concat(YMIMHandler.log, '|')")[0]);
        Fails("im:Login('u1')", "");
    }

    [Fact]
    public void VoiceManagerJoinsMutesAndAnswersRestRequestsThroughLua()
    {
        YMVoiceManagerWrap.Register(mgr.L);
        VoiceAPI.Reset();
        Set("voice", new GameObject("voice").AddComponent<YMVoiceManager>());
        object[] r = Lua(@"local log = {}
                           YMVoiceHandler = {}
                           function YMVoiceHandler.OnEvent(ev, code, channel, param) table.insert(log, tostring(ev) .. ' ' .. channel) end
                           function YMVoiceHandler.OnRequestRestApi(id, code, query, result) table.insert(log, id .. ' ' .. result) end
                           local joined = voice:JoinChannel('u1', 'guild')
                           voice:SetSpeakerMute(true)
                           local id = voice:RequestRestApi('query', '{}')
                           return joined, voice:GetSpeakerMute(), id, log[1], log[2]");
        // JoinChannel and RequestRestApi both call back before returning, so the log already holds
        // the event name with its channel and the request id with its result.
        Assert.Equal(new object[] { true, true, 1.0, "JoinComplete guild", "1 {}" }, r);
        Fails("voice:JoinChannel('u1')", "");
    }
}
