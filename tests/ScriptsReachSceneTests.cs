/*
 * Runs scripts against a live scene in two ways. The first test lays out a temporary data folder
 * with a record file, a text prefab and a Lua entry script, then lets a GameManager run frames
 * until Main has built the login panel, bound it to the LoginPanel table and wired a click. The
 * second calls engine wrappers from one Lua chunk, binding names on first use, and checks the
 * returned values, a destroy that lands a frame later and the errors for bad arguments.
 */
using System;
using System.IO;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// Scripts reach the scene: a panel made by PanelManager from a prefab with children, bound to its
/// Lua table, and the engine Wraps' members used from Lua.
/// </summary>
public class ScriptsReachSceneTests : EngineTest
{
    /// <summary>
    /// xUnit makes a new instance per test, so each test gets its own folder, removed with
    /// everything under it in Dispose.
    /// </summary>
    readonly string data = Directory.CreateTempSubdirectory().FullName;

    public override void Dispose()
    {
        // The hook is static, so it would otherwise reach the Lua states of later tests.
        LuaScriptMgr.OnUnknownGlobal = null;
        base.Dispose();
        Directory.Delete(data, true);
    }

    [Fact]
    public void TheEntryScriptMakesAPanelWhoseTableRunsOnItAndReachesItsChildren()
    {
        Application.dataPath = data;
        // Nesting the persistent path inside the temporary folder lets the one recursive delete
        // remove it too.
        Application.persistentDataPath = Path.Combine(data, "persistent");
        string bundle = Path.Combine(Application.persistentDataPath, "ui", "login");
        Directory.CreateDirectory(bundle);
        Directory.CreateDirectory(Path.Combine(data, "lua"));
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "decompressed.record"), "1");
        // Start expects the Cards list, with _scaleFactor 0.25, to give 200 for GetPositionX(2)
        // after SetPosStep(100) and 0.75 for GetScale(1).
        File.WriteAllText(Path.Combine(bundle, "LoginPanelStructure.prefab"), "RectTransform\n[BtnLogin]\nImage\nButton\n[Cards]\nUICardList\nUICardList._scaleFactor: 0.25\n");
        // The panel is named LoginPanel, without the prefab's Structure suffix, and takes its
        // handlers from the global table of that name; Start reads transform and gameObject off
        // that table.
        File.WriteAllText(Path.Combine(data, "lua", "main.lua"), @"
            LoginPanel = {}
            function LoginPanel.Awake(go) print('Awake ' .. go.name .. ' under ' .. go.transform.parent.name) end
            function LoginPanel.Start()
                local cards = LoginPanel.transform:Find('Cards'):GetComponent('UICardList')
                cards:SetPosStep(100)
                print('Start ' .. LoginPanel.gameObject.name .. ' ' .. cards:GetPositionX(2) .. ' ' .. cards:GetScale(1))
                LoginPanel.gameObject:GetComponent('LuaBehaviour'):AddClick('BtnLogin', function(go) print('clicked ' .. go.name) end)
            end
            function Main()
                SimpleFramework.LuaHelper.GetPanelManager():CreatePanel('ui/login', 'LoginPanelStructure', function(go) print('made ' .. go.name) end)
            end");
        new GameObject("UI_Root", typeof(RectTransform), typeof(Canvas));
        // Added only after the files exist, since the manager starts the load that reads them.
        new GameObject("GameManager").AddComponent<SimpleFramework.Manager.GameManager>();
        Host.RunFrames(10);
        ExecuteEvents.Click(GameObject.Find("UI_Root/LoginPanel/BtnLogin"), new PointerEventData(null));
        // The expected order is Awake, then CreatePanel's callback, then Start, then the click;
        // the manager's own log lines are left out.
        Assert.Equal(new[] { "Log: Awake LoginPanel under UI_Root", "Log: made LoginPanel", "Log: Start LoginPanel 200 0.75", "Log: clicked BtnLogin" },
            Logs.FindAll(l => l.StartsWith("Log: ") && !l.StartsWith("Log: GameManager")));
    }

    [Fact]
    public void TheEngineWrapsGiveScriptsObjectsTransformsAndComponentsAndCheckTheirArguments()
    {
        LuaScriptMgr lua = new LuaScriptMgr();
        // Globals the chunk names that are not yet bound, such as UnityEngine or UICardList, are
        // bound on demand by LuaBinder.
        LuaScriptMgr.OnUnknownGlobal = LuaBinder.Bind;
        MainCamera();
        object[] r = lua.DoString(@"
            local Object, Type = System.Object, System.Type
            local cardType = UICardList.GetClassType()
            local GameObject = UnityEngine.GameObject
            local root, child = GameObject.New(), GameObject.New()
            root.name = 'root'
            child.transform:SetParent(root.transform)
            root.transform.localPosition = { x = 1, y = 2, z = 3 }
            child.transform.localScale = { x = 2, y = 2, z = 2 }
            child.transform.localEulerAngles = { x = 0, y = 90, z = 0 }
            child.name = 'leaf'
            child.layer = 8
            local list = child:AddComponent('UICardList')
            local found = root:GetComponentInChildren(cardType)
            local cam = UnityEngine.Camera.main
            cam.enabled = false
            local t = root.transform
            local r = { t:Find('leaf') == child.transform, t:GetChild(0).gameObject.name, child.transform.parent == t, t.childCount,
                child.transform.position.y, child.transform.localScale.x, child.transform.localEulerAngles.y, child.layer,
                found == list, list.gameObject == child, list:GetComponent('Camera') == nil, root:GetComponent(cardType) == nil,
                GameObject.Find('root') == root, cam.gameObject.name, cam.enabled,
                getmetatable(cardType) == Type, tostring(Object.GetClassType()) }
            child:SetActive(false)
            r[#r + 1] = child.activeSelf
            UnityEngine.Object.Destroy(root)
            return table.unpack(r)");
        // Lua numbers come back as doubles; the child's world y is 2 because it sits at the origin
        // of a root placed at (1, 2, 3).
        Assert.Equal(new object[] { true, "leaf", true, 1.0, 2.0, 2.0 }, r[..6]);
        Assert.Equal(90.0, (double)r[6], 3);
        Assert.Equal(new object[] { 8.0, true, true, true, true, true, "Main Camera", false, true, "System.Object", false }, r[7..]);
        // Destroy takes effect only after a frame, so Find still sees root until one has run.
        Host.RunFrames(1);
        Assert.Null(GameObject.Find("root"));

        // Running each chunk through load inside a Lua function makes its error surface as a
        // LuaScriptException from Call.
        LuaFunction f = (LuaFunction)lua.DoString("return function(s) load(s)() end")[0];
        Assert.Contains("invalid arguments to method: GameObject.GetComponent", Assert.Throws<LuaScriptException>(() => f.Call("UnityEngine.GameObject.New():GetComponent(42)")).Message);
        // The GameObject left of the colon counts as argument 1, so the type name is argument 2;
        // Find without a name likewise gets one argument where two are expected.
        Assert.Contains("Type expected at argument 2", Assert.Throws<LuaScriptException>(() => f.Call("UnityEngine.GameObject.New():AddComponent('NoSuchType')")).Message);
        Assert.Contains("expects 2", Assert.Throws<LuaScriptException>(() => f.Call("UnityEngine.GameObject.New().transform:Find()")).Message);
    }
}
