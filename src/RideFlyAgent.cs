using UnityEngine;

/// <summary>
/// Moves a mount through the air; scripts reach it by name.
/// </summary>
public class RideFlyAgent : MonoBehaviour
{
}
