using UnityEngine;

/// <summary>
/// One element placed by HudLayout.
/// </summary>
public class HudLayoutElement : MonoBehaviour
{
}
