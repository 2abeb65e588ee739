using System.Linq;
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
        for (int i = 0; i < mesh.vertices.Length; i++)
            Assert.Equal(mesh.vertices[i].y > 0f ? (Color32)Color.red : (Color32)Color.blue, mesh.colors32[i]);
    }

    [Fact]
    public void TextLinksShowTheirLabelUnderlinedAndATapOnOneRaisesItsTarget()
    {
        UITextExtend text = UI<UITextExtend>("text", new Vector2(200f, 50f));
        text.text = "go <a href=http://x>here</a> now";
        Host.RunFrames(1);
        Assert.Equal(77f, text.preferredWidth);
        Assert.Equal(11 * 4 + 4, text.canvasRenderer.GetMesh().vertices.Length);
        string got = null;
        text.onHrefClick.AddListener(h => got = h);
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
        Host.RunFrames(45);
        Assert.Equal("123", label.text);
        Assert.InRange(num.transform.localPosition.y, 35f, 40f);
        Assert.InRange(label.color.a, 0.45f, 0.55f);
        Host.RunFrames(20);
        Assert.False(num.gameObject.activeSelf);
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
        Assert.Equal(2, screen.ScreenRoot.GetChild(0).childCount);
        Host.RunFrames(20);
        Assert.InRange(first.localPosition.x, 290f, 310f);
        Host.RunFrames(40);
        Assert.Equal(-70f, first.localPosition.x);
        Host.RunFrames(40);
        Assert.True(first == null);
        screen.Enable = false;
        screen.AddBullet("off", false, 0);
        Assert.Empty(screen.GetTempRoot().Cast<Transform>());
    }
}
