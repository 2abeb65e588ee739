using DG.Tweening;
using UnityEngine;

/// <summary>
/// Tweens the scripts start in one call.
/// </summary>
public static class DoTweenHelper
{
    /// <summary>Moves rect's anchoredPosition from where it is now to pos over duration seconds.</summary>
    public static Tweener DoRectAnchoredPosition(RectTransform rect, Vector2 pos, float duration)
    {
        Vector2 from = rect.anchoredPosition;
        return DOTween.To(() => 0f, t => rect.anchoredPosition = Vector2.LerpUnclamped(from, pos, t), 1f, duration);
    }
}
