/*
 * Plays a GEAnim on a panel through GUIAnimSystem and checks move, scale and fade at the midpoint
 * and at the end. Each in-step starts from its value and ends where the panel was placed. Each
 * out-step ends at its own value.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GEAnimTests : EngineTest
{
    /// <summary>
    /// Every step is enabled and lasts half a second; only the target value differs.
    /// </summary>
    static cAnimStep Step(Vector3 value) { return new cAnimStep { Enable = true, Time = 0.5f, Value = value }; }

    [Fact]
    public void MoveScaleAndFadeReachTheirEndValuesOverFrames()
    {
        new GameObject("anim system").AddComponent<GEAnimSystem>();
        GameObject panel = new GameObject("panel", typeof(RectTransform));
        panel.transform.localPosition = new Vector3(10f, 20f, 0f);
        Image image = panel.AddComponent<Image>();
        GEAnim anim = panel.AddComponent<GEAnim>();
        anim.m_MoveIn = Step(new Vector3(-500f, 20f, 0f));
        anim.m_ScaleIn = Step(Vector3.zero);
        anim.m_FadeIn = Step(Vector3.zero);
        anim.m_MoveOut = Step(new Vector3(10f, 600f, 0f));
        anim.m_ScaleOut = Step(Vector3.one * 2f);
        anim.m_FadeOut = Step(Vector3.zero);
        anim.m_RotateLoop.Enable = true;
        Host.RunFrames(5);
        // GEAnim's empty Anim_Start leaves it where it was until it is played.
        Assert.Equal(new Vector3(10f, 20f, 0f), panel.transform.localPosition);

        GUIAnimSystem.Instance.MoveIn(panel.transform, true);
        Host.RunFrames(15);
        // Halfway through, x is midway between -500 and 10: (-500 + 10) / 2 = -245. Scale and
        // alpha are midway from 0 to 1.
        Assert.Equal(-245f, panel.transform.localPosition.x, 2);
        Assert.Equal(0.5f, panel.transform.localScale.x, 2);
        Assert.Equal(0.5f, image.color.a, 2);
        Host.RunFrames(20);
        Assert.Equal(new Vector3(10f, 20f, 0f), panel.transform.localPosition);
        Assert.Equal(Vector3.one, panel.transform.localScale);
        Assert.Equal(1f, image.color.a);
        // The idle rotation loop does nothing in GEAnim, whether asked for directly or not.
        anim.Anim_Idle_RotateLoop(0f);
        Host.RunFrames(20);
        Assert.Equal(Quaternion.identity, panel.transform.localRotation);

        // The panel's out-steps end at y 600, double scale and zero alpha.
        GUIAnimSystem.Instance.MoveOutAll();
        Host.RunFrames(35);
        Assert.Equal(new Vector3(10f, 600f, 0f), panel.transform.localPosition);
        Assert.Equal(Vector3.one * 2f, panel.transform.localScale);
        Assert.Equal(0f, image.color.a);
        // No exception was logged at any point in the run.
        Assert.DoesNotContain(Logs, l => l.StartsWith("Exception"));
    }
}
