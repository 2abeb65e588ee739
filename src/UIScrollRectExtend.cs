using UnityEngine.UI;

/// <summary>
/// A scroll view with the game's extensions; scripts reach it by name.
/// </summary>
public class UIScrollRectExtend : ScrollRect
{
}
