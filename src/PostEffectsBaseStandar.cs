using UnityEngine;

/// <summary>
/// Base of the camera's full-screen effects: each effect checks that its shaders are supported and
/// makes its materials from them in CheckResources; an effect whose resources are missing switches
/// itself off.
/// </summary>
public class PostEffectsBaseStandar : MonoBehaviour
{
	protected bool isSupported = true;

	public virtual bool CheckResources()
	{
		return isSupported;
	}

	protected Material CheckShaderAndCreateMaterial(Shader shader, Material material)
	{
		if (shader == null || !shader.isSupported)
		{
			isSupported = false;
			return null;
		}
		if (material != null && material.shader == shader)
			return material;
		return new Material(shader);
	}

	protected virtual void Start()
	{
		if (!CheckResources())
			enabled = false;
	}
}
