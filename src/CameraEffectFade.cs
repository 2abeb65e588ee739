using UnityEngine;

/// <summary>
/// Full-screen fade and gray effects of the camera. Fade runs the screen colour's alpha from one
/// value to another over a time; the effect stays in use until it has faded out to alpha 0 or
/// RecoverFromGray ends the gray.
/// </summary>
public class CameraEffectFade : MonoBehaviour
{
	public Material mat;
	public bool isUsingEffect;

	float fromAlpha, toAlpha, duration, elapsed;
	Color color;
	bool fading;

	void Awake()
	{
		if (mat == null)
			mat = new Material(Shader.Find("Custom/CameraEffectFade"));
	}

	public void Fade(float from, float to, float time, Color color)
	{
		fromAlpha = from;
		toAlpha = to;
		duration = time;
		elapsed = 0f;
		this.color = color;
		fading = true;
		isUsingEffect = true;
		Apply(time > 0f ? from : to);
	}

	void Update()
	{
		if (!fading)
			return;
		elapsed += Time.deltaTime;
		float t = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
		Apply(Mathf.Lerp(fromAlpha, toAlpha, t));
		if (t >= 1f)
		{
			fading = false;
			isUsingEffect = toAlpha > 0f || mat.GetFloat("_Gray") > 0f;
		}
	}

	void Apply(float alpha)
	{
		mat.color = new Color(color.r, color.g, color.b, alpha);
	}

	public void SetGray(float gray)
	{
		mat.SetFloat("_Gray", gray);
		isUsingEffect = true;
	}

	public void RecoverFromGray()
	{
		mat.SetFloat("_Gray", 0f);
		isUsingEffect = fading || mat.color.a > 0f;
	}
}
