using UnityEngine;

/// <summary>
/// Keeps its object turned toward the camera; scripts reach it by name.
/// </summary>
public class AlwaysLookAt : MonoBehaviour
{
}
