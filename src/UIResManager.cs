using UnityEngine;

/// <summary>
/// A type the scripts can name; it has no members of its own.
/// </summary>
public class UIResManager : MonoBehaviour
{
}
