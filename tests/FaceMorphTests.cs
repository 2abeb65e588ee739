/*
 * Sets up MegaMorphHelper's blinking from Lua and samples the left and right eye channels once per
 * frame for 72 frames. Blinking stays off until the script has set the target, an inverse right
 * eye, a 0.5 interval and no random extra. The blink timing therefore starts from that call.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>MegaMorphHelper's blinking, set up from Lua through its Wrap.</summary>
public class FaceMorphTests : EngineTest
{
    [Fact]
    public void BothEyesCloseAndOpenAgainEveryBlinkIntervalAnInverseEyeClosedAtZero()
    {
        LuaScriptMgr mgr = new LuaScriptMgr();
        MegaMorphHelperWrap.Register(mgr.L);
        GameObject face = new GameObject("face");
        MegaMorph morph = face.AddComponent<MegaMorph>();
        morph.chanBank.Add(new MegaMorphChan { chanName = "eye_L", percent = 0f });
        morph.chanBank.Add(new MegaMorphChan { chanName = "eye_R", percent = 100f });
        MegaMorphHelper helper = face.AddComponent<MegaMorphHelper>();
        helper.isUseBlinkEye = false;
        mgr.DoString("function T(h, m) h.target = m h.rightIsInverse = true h.blinkInterval = 0.5 h.randMax = 0 h.isUseBlinkEye = true end");
        mgr.GetLuaFunction("T").Call(helper, morph);
        var left = new List<float>();
        var right = new List<float>();
        for (int i = 0; i < 72; i++)
        {
            Host.RunFrames(1);
            left.Add(MegaMorphHelper.GetPercentByChanName(morph, "eye_L"));
            right.Add(MegaMorphHelper.GetPercentByChanName(morph, "eye_R"));
        }
        // The right eye is inverse, so it reads 0 while the left reads 100, and 100 while the left
        // reads 0.
        Assert.Equal(0f, left[28]);
        Assert.Equal(100f, left[34]);
        Assert.Equal(0f, right[34]);
        Assert.Equal(0f, left[40]);
        Assert.Equal(100f, right[40]);
        Assert.Equal(100f, left[63]);
        Assert.Equal(0f, right[63]);
        // CalculateNewPercent(100) returns 0 to Lua, the value an inverse eye reads when closed.
        Assert.Equal(new object[] { 0.0 }, mgr.DoString("return MegaMorphHelper.CalculateNewPercent(100)"));
    }
}
