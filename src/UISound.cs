using UnityEngine;

/// <summary>
/// The sound a control plays when pressed. Sound isn't played in this build: the id is held for
/// whoever reads it.
/// </summary>
public class UISound : MonoBehaviour
{
    public int pointerDownSound;
}
