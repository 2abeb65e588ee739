/*
 * Covers work that went wrong on use: UI effect nodes, the URL sprite cache, the debug console and
 * the message box, all run against DataFolderTest's folder. Each test puts files in place with
 * Write before the components that read them start. Boot starts GameManager with a record marking
 * the data as already unpacked. Input comes through ExecuteEvents clicks and Input key presses,
 * and frames are run until the result can be seen.
 */
using System.Collections;
using SimpleFramework.Manager;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.UI.Async;
using Xunit;

/// <summary>Jobs that went wrong on use: effect nodes, the URL sprite cache, the console and the message box.</summary>
public class FoundByUseTests : DataFolderTest
{
    void Boot()
    {
        // Points dataPath at the data folder beside the test assembly before GameManager starts.
        Application.dataPath = System.IO.Path.Combine(System.AppContext.BaseDirectory, "data");
        Write("persistent/decompressed.record", "1"); // unpacked at an earlier launch
        new GameObject("GameManager").AddComponent<GameManager>();
    }

    static void Click(Transform parent, string path)
    {
        // Transform.Find takes a slash-separated child path; a missing path leaves null and the
        // click throws.
        ExecuteEvents.Click(parent.Find(path).gameObject, new PointerEventData(null));
    }

    [Fact]
    public void AnEffectNodeShowsTheEffectOfItsBundleSortedAboveItsCanvasAndEndsAfterItsLifeTime()
    {
        // The prefab file names a MeshRenderer, which the test later finds under the node.
        Write("persistent/effects/ui/glow.prefab", "MeshRenderer\n");
        Canvas canvas = new GameObject("canvas", typeof(RectTransform)).AddComponent<Canvas>();
        canvas.sortingOrder = 5;
        UIEffectNode node = new GameObject("fx", typeof(RectTransform)).AddComponent<UIEffectNode>();
        node.transform.SetParent(canvas.transform, false);
        node.RelateDepth = 2;
        // The bundle path and name resolve to the file written above, and the instance takes the
        // name glow.
        node.SetEffectData(7, "effects/ui", "glow", 0.5f, true);
        node.StartTimer();
        Host.RunFrames(3);
        // Expected sorting order is the canvas's 5 plus RelateDepth 2, giving 7.
        Assert.Equal(7, node.GetComponentInChildren<MeshRenderer>().sortingOrder);
        Assert.Equal("glow", node.transform.GetChild(0).name);
        // 33 frames at 1/60 s each is about 0.55 s, past the 0.5 s lifetime, so the node must be
        // inactive.
        Host.RunFrames(30);
        Assert.False(node.gameObject.activeSelf);
    }

    [Fact]
    public void AUrlSpriteIsReadFromTheFileAnEarlierLaunchSavedUnderTheSameName()
    {
        new GameObject("async").AddComponent<AsyncManager>();
        // The name is the MD5 of the URL's halves (first 8 hex digits each), as any process computes it.
        Write("persistent/cce778c63cc26dd9cce778c6.png", ImageSize.BlankPng(7, 5));
        AsyncImage img = new GameObject("img", typeof(RectTransform)).AddComponent<AsyncImage>();
        // A host under .invalid never resolves, so only the saved file can supply the sprite.
        img.LoadSpriteByUrl("http://pictures.invalid/face.png");
        // Loading may finish on a later frame, so the test polls for up to 100 frames.
        for (int i = 0; i < 100 && !img.IsSpriteLoaded(); i++) Host.RunFrames(1);
        Assert.Equal(7, img.sprite.texture.width);
    }

    [Fact]
    public void TheConsoleStartsWithItsPanelsClosedAndEachButtonDoesItsHandlersWork()
    {
        Boot();
        DebugManager dm = DebugManager.Instance();
        Assert.False(dm.StatePanel.activeSelf || dm.DebugPanel.activeSelf || dm.ExceptionPanel.activeSelf);
        // The Home key is pressed and released, and a frame is run, before the console's buttons
        // are clicked.
        Input.PressKey(KeyCode.Home);
        Input.ReleaseKey(KeyCode.Home);
        Host.RunFrames(1);
        // Defines the Lua functions the buttons call; TogglePanel stores its argument in toggled
        // so the test can read it back.
        LuaScriptMgr.Instance.DoString("function _Debug_GetData() return 'data' end function TogglePanel(n) toggled = n end");
        Click(dm.debugPanel, "StateBtn");
        Click(dm.debugPanel, "DebugDataBtn");
        Click(dm.debugPanel, "MasterToolsBtn");
        Host.RunFrames(3);
        Assert.True(dm.StatePanel.activeSelf && dm.DebugPanel.activeSelf);
        Assert.Equal("data", dm.DebugOutput.text);
        Assert.Equal("MasterTool", LuaScriptMgr.Instance.DoString("return toggled")[0]);
        dm.scriptOutput.text = "out";
        dm.WriteLog("one");
        Click(dm.debugPanel, "ClearOutPutBtn");
        Click(dm.debugPanel, "ClearLogBtn");
        Assert.Equal("", dm.scriptOutput.text + dm.logOut.text);
        // Logging an exception must show the exception panel at once, without running a frame.
        Debug.LogException(new System.InvalidOperationException("boom"));
        Assert.True(dm.ExceptionPanel.activeSelf);
        Click(dm.ExceptionPanel.transform, "ClearExceptionBtn");
        Assert.False(dm.ExceptionPanel.activeSelf);
    }

    class Caller : MonoBehaviour
    {
        public MessageBoxResult? got;
        public IEnumerator Ask()
        {
            // A Cancel-type box is expected to show Ok and Cancel but hide Confirm.
            MessageBoxOperation op = TLMessageBox.ShowMessageBox("Quit", "Leave the game?", MessageBoxType.Cancel);
            yield return op;
            got = op.result;
        }
    }

    [Fact]
    public void TheStartsMessageBoxShowsTheCallersTextAndButtonsAndThePressedButtonEndsTheWait()
    {
        Boot();
        Transform box = TLMessageBox.Instance()._transform;
        Assert.False(box.gameObject.activeSelf);
        Caller caller = new GameObject("caller").AddComponent<Caller>();
        caller.StartCoroutine(caller.Ask());
        Host.RunFrames(2);
        Assert.Equal("Quit", box.Find("TitleBack/Title").GetComponent<Text>().text);
        Assert.Equal("Leave the game?", box.Find("MsgBack/Msg").GetComponent<Text>().text);
        Assert.True(box.Find("OkBtn").gameObject.activeSelf && box.Find("CancelBtn").gameObject.activeSelf);
        Assert.False(box.Find("ConfirmBtn").gameObject.activeSelf);
        Assert.Null(caller.got);
        // Pressing Ok must end the wait with the Ok result and hide the box.
        Click(box, "OkBtn");
        Host.RunFrames(2);
        Assert.Equal(MessageBoxResult.Ok, caller.got);
        Assert.False(box.gameObject.activeSelf);
    }
}
