using UnityEngine;

/// <summary>
/// Base of the HUD's mesh parts.
/// </summary>
public class HudMeshBase : MonoBehaviour
{
}
