using UnityEngine;

/// <summary>
/// Marks a UI function that opens at a later level.
/// </summary>
public class UIFunctionOpenLimit : MonoBehaviour
{
}
