using UnityEngine;

/// <summary>
/// What the minimap shows of a scene.
/// </summary>
public class TinyMapInfo : MonoBehaviour
{
}
