using UnityEngine;

/// <summary>
/// Keeps a marker's place on the minimap.
/// </summary>
public class TinyMapPosUpdater : MonoBehaviour
{
}
