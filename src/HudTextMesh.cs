using UnityEngine;

/// <summary>
/// The text part of a HUD mesh.
/// </summary>
public class HudTextMesh : HudMeshBase
{
}
