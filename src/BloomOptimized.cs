using UnityEngine;

/// <summary>
/// The bloom of the camera: pixels brighter than threshold glow by intensity, the glow blurred
/// blurIterations times by blurSize. On this stand-in the values go to the bloom material on each
/// rendered image.
/// </summary>
public class BloomOptimized : PostEffectsBaseStandar
{
	public enum BlurType
	{
		Standard = 0,
		Sgx = 1,
	}

	public float threshold = 0.25f;
	public float intensity = 0.75f;
	public float blurSize = 1f;
	public int blurIterations = 1;
	public BlurType blurType = BlurType.Standard;
	public Shader fastBloomShader;
	Material fastBloomMaterial;

	public override bool CheckResources()
	{
		isSupported = true;
		fastBloomMaterial = CheckShaderAndCreateMaterial(fastBloomShader, fastBloomMaterial);
		return isSupported;
	}

	/// <summary>Switches the bloom on or off.</summary>
	public void SetState(bool on)
	{
		enabled = on;
	}

	void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		if (!CheckResources())
			return;
		fastBloomMaterial.SetVector("_Parameter", new Vector4(blurSize, 0f, threshold, intensity));
		fastBloomMaterial.SetFloat("_BlurIterations", Mathf.Clamp(blurIterations, 1, 4));
		fastBloomMaterial.SetFloat("_BlurType", (float)blurType);
	}
}
