using UnityEngine;

/// <summary>
/// Lays out the HUD's elements.
/// </summary>
public class HudLayout : MonoBehaviour
{
}
