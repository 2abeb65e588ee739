using UnityEngine;

/// <summary>
/// Planar shadows of the scene: each vertex is moved along the light direction (xDir, -1, zDir)
/// onto the ground plane y = yPos, drawn in shadowColor. The matrices and values go to the shadow
/// shaders as globals: _translateMatrix * _shadowMatrix * _translateMatrixInvers does the move.
/// </summary>
public class SetShadowInfo : MonoBehaviour
{
	public Color shadowColor = new Color(0f, 0f, 0f, 0.5f);
	public float ratio = 1f;
	public float xDir;
	public float zDir;
	public float yPos;
	public Matrix4x4 _shadowMatrix;
	public Matrix4x4 _translateMatrixInvers;
	public Matrix4x4 _translateMatrix;

	public void Start()
	{
		// Onto y = 0 along the light: x' = x + xDir * y, y' = 0, z' = z + zDir * y.
		_shadowMatrix = Matrix4x4.identity;
		_shadowMatrix.m01 = xDir;
		_shadowMatrix.m11 = 0f;
		_shadowMatrix.m21 = zDir;
		_translateMatrix = Matrix4x4.Translate(new Vector3(0f, yPos, 0f));
		_translateMatrixInvers = Matrix4x4.Translate(new Vector3(0f, -yPos, 0f));
		PassDataToShader();
	}

	public void PassDataToShader()
	{
		Shader.SetGlobalColor("_ShadowColor", shadowColor);
		Shader.SetGlobalFloat("_ShadowRatio", ratio);
		Shader.SetGlobalMatrix("_ShadowMatrix", _translateMatrix * _shadowMatrix * _translateMatrixInvers);
	}
}
