using UnityEngine.UI;

/// <summary>
/// A text with rich markup; scripts reach it by name.
/// </summary>
public class RichText : Text
{
}
