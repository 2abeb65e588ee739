using UnityEngine;

/// <summary>
/// Grass that bends away from an interactive point (usually the player): the point goes to the grass
/// shaders as a global vector (xyz position, w radius).
/// </summary>
public class GrassManager : MonoBehaviour
{
	public static void SetInteractivePos(Vector4 pos)
	{
		Shader.SetGlobalVector("_InteractivePos", pos);
	}
}
