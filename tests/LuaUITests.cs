using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class LuaUITests : EngineTest
{
    static GameObject Child(Transform parent, string path, params System.Type[] comps)
    {
        Transform t = parent;
        foreach (string n in path.Split('/'))
        {
            Transform c = t.Find(n);
            if (c == null) { c = new GameObject(n, typeof(RectTransform)).transform; c.SetParent(t, false); }
            t = c;
        }
        foreach (System.Type ty in comps) t.gameObject.AddComponent(ty);
        return t.gameObject;
    }

    static PointerEventData Pointer() { return new PointerEventData(null); }

    class Waiter : MonoBehaviour
    {
        public MessageBoxResult? got;
        public IEnumerator Wait(MessageBoxOperation op) { yield return op; got = op.result; }
    }

    [Fact]
    public void MessageBoxButtonsSetTheResultAndEndTheWait()
    {
        Assert.Equal(MessageBoxResult.Ok, TLMessageBox.ShowMessageBox("t", "m", MessageBoxType.Ok).result);
        GameObject root = new GameObject("root", typeof(RectTransform));
        GameObject panel = Child(root.transform, "Box");
        foreach (string p in new[] { "TitleBack/Title", "MsgBack/Msg", "OkBtn/Text", "CancelBtn/Text", "ConfirmBtn/Text" })
            Child(panel.transform, p, typeof(Text));
        TLMessageBox box = root.AddComponent<TLMessageBox>();
        box._transform = (RectTransform)panel.transform;
        GameObject ok = panel.transform.Find("OkBtn").gameObject, cancel = panel.transform.Find("CancelBtn").gameObject, confirm = panel.transform.Find("ConfirmBtn").gameObject;
        ok.AddComponent<Button>().onClick.AddListener(box.OnOkBtnClick);
        cancel.AddComponent<Button>().onClick.AddListener(box.OnCancelBtnClick);
        confirm.AddComponent<Button>().onClick.AddListener(box.OnConfirmBtnClick);
        Waiter w = root.AddComponent<Waiter>();
        foreach (var (type, btn, want) in new[] { (MessageBoxType.Cancel, cancel, MessageBoxResult.Cancel), (MessageBoxType.Confirm, confirm, MessageBoxResult.Confirm), (MessageBoxType.Cancel, ok, MessageBoxResult.Ok) })
        {
            w.got = null;
            MessageBoxOperation op = TLMessageBox.ShowMessageBox("Title", "Msg", type, cancelstring: "No");
            w.StartCoroutine(w.Wait(op));
            Host.RunFrames(3);
            Assert.Null(w.got);
            Assert.Equal("Msg", panel.transform.Find("MsgBack/Msg").GetComponent<Text>().text);
            Assert.Equal("No", panel.transform.Find("CancelBtn/Text").GetComponent<Text>().text);
            Assert.Equal(type == MessageBoxType.Confirm, confirm.activeSelf);
            Assert.Equal(type != MessageBoxType.Confirm, ok.activeSelf);
            ExecuteEvents.Click(btn, Pointer());
            Host.RunFrames(2);
            Assert.Equal(want, w.got);
            Assert.False(panel.activeSelf);
        }
    }
}
