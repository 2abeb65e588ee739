using UnityEngine;

/// <summary>
/// Keeps its renderer's material on the shader of the current render quality
/// (ShaderManager.renderQuality), swapping it when the quality changes.
/// </summary>
public class AutoChangeMaterial : MonoBehaviour
{
	public int nowShaderHashCode;
	public int nowQuality;
	public Material mat;

	void Start()
	{
		InitShaderHashCode();
		ChangeQuality();
	}

	/// <summary>Reads the material's shader and finds which quality it belongs to.</summary>
	public void InitShaderHashCode()
	{
		if (mat == null)
		{
			Renderer r = GetComponent<Renderer>();
			if (r != null)
				mat = r.material;
		}
		if (mat == null || mat.shader == null)
			return;
		nowShaderHashCode = mat.shader.GetHashCode();
		for (int q = 0; q < 3; q++)
		{
			if (ShaderManager.Instance.GetArrIdx(q, nowShaderHashCode) >= 0)
			{
				nowQuality = q;
				break;
			}
		}
	}

	public void ChangeQuality()
	{
		if (CheckIfNeedChangeShader())
			ShaderManager.Instance.ChangeShader(this, ShaderManager.renderQuality);
	}

	public void DoChangeQuality(int quality, Shader shader, int hash)
	{
		mat.shader = shader;
		nowShaderHashCode = hash;
		nowQuality = quality;
	}

	public bool CheckIfNeedChangeShader()
	{
		return mat != null && nowQuality != ShaderManager.renderQuality;
	}
}
