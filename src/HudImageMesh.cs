using UnityEngine;

/// <summary>
/// The image part of a HUD mesh.
/// </summary>
public class HudImageMesh : HudMeshBase
{
}
