using UnityEngine;

/// <summary>
/// Holds the UI's shared resources.
/// </summary>
public class UIResManager : MonoBehaviour
{
}
