using UnityEngine;

/// <summary>
/// Holds the scene's lighting colours that every shader reads, and hands them to the shaders as
/// global values each frame.
/// </summary>
public class ShaderVariableManager : MonoBehaviour
{
	public Color _userLightColor = Color.white;
	public Color _changeLightMapColor = Color.white;
	public Color _lightMapAddColor = Color.black;
	public float _addLightMapVal;
	public Color _backLightColor = Color.black;

	void Update()
	{
		Shader.SetGlobalColor("_UserLightColor", _userLightColor);
		Shader.SetGlobalColor("_ChangeLightMapColor", _changeLightMapColor);
		Shader.SetGlobalColor("_LightMapAddColor", _lightMapAddColor);
		Shader.SetGlobalFloat("_AddLightMapVal", _addLightMapVal);
		Shader.SetGlobalColor("_BackLightColor", _backLightColor);
	}
}
