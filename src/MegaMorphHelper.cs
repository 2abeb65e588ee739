using DG.Tweening;
using UnityEngine;

/// <summary>
/// Sets and reads the channels of a face morph by name, and blinks its eyes: every blinkInterval
/// seconds (plus a random wait up to randMax) both eye channels close and open again. An inverse
/// eye channel is closed at 0 instead of 100.
/// </summary>
public class MegaMorphHelper : MonoBehaviour
{
	const float BlinkTime = 0.08f;

	public MegaMorph target;
	public float blinkInterval = 3f;
	public bool isUseBlinkEye = true;
	public float randMax = 2f;
	public bool leftIsInverse;
	public string leftEyeName = "eye_L";
	public bool rightIsInverse;
	public string rightEyeName = "eye_R";
	public Tween closeLeftEyeTween;
	public Tween openLeftEyeTween;
	public Sequence leftEyeSeq;
	public Tween closeRightEyeTween;
	public Tween openRightEyeTween;
	public Sequence rightEyeSeq;

	float wait;
	static readonly System.Random random = new System.Random();

	public static void SetPercentByChanName(MegaMorphBase morph, string chanName, float percent)
	{
		MegaMorphChan chan = morph.GetChannel(chanName);
		if (chan != null)
			chan.percent = percent;
	}

	public static float GetPercentByChanName(MegaMorphBase morph, string chanName)
	{
		MegaMorphChan chan = morph.GetChannel(chanName);
		return chan != null ? chan.percent : 0f;
	}

	/// <summary>The percent of an inverse channel that shows as much as percent does on a plain one.</summary>
	public static float CalculateNewPercent(float percent)
	{
		return 100f - percent;
	}

	void Start()
	{
		wait = blinkInterval;
	}

	void Update()
	{
		if (!isUseBlinkEye || target == null)
			return;
		wait -= Time.deltaTime;
		if (wait <= 0f)
		{
			BlinkEye();
			wait = blinkInterval + (float)random.NextDouble() * randMax;
		}
	}

	public void BlinkEye()
	{
		if (target == null)
			return;
		float leftClosed = leftIsInverse ? CalculateNewPercent(100f) : 100f;
		closeLeftEyeTween = Eye(leftEyeName, leftClosed);
		openLeftEyeTween = Eye(leftEyeName, CalculateNewPercent(leftClosed));
		leftEyeSeq = DOTween.Sequence().Append(closeLeftEyeTween).Append(openLeftEyeTween);
		float rightClosed = rightIsInverse ? CalculateNewPercent(100f) : 100f;
		closeRightEyeTween = Eye(rightEyeName, rightClosed);
		openRightEyeTween = Eye(rightEyeName, CalculateNewPercent(rightClosed));
		rightEyeSeq = DOTween.Sequence().Append(closeRightEyeTween).Append(openRightEyeTween);
	}

	Tween Eye(string chanName, float percent)
	{
		MegaMorph morph = target;
		return DOTween.To(() => GetPercentByChanName(morph, chanName), v => SetPercentByChanName(morph, chanName, v), percent, BlinkTime);
	}
}
