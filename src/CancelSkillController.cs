using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The cancel area shown while a skill is aimed: counts the pointers inside it, so a skill released
/// while enterCount is above zero is cancelled.
/// </summary>
public class CancelSkillController : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
	public int enterCount;

	public void OnPointerEnter(PointerEventData eventData)
	{
		enterCount++;
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		if (enterCount > 0)
			enterCount--;
	}
}
