using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Tells whether a pressed pointer is inside this area: OnTouchInArea fires true when a press
/// starts here or a pressed pointer comes back in, and false when it leaves or is released.
/// </summary>
public class UITouchInArea : UIBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler
{
    public class TouchInAreaEvent : UnityEvent<bool> { }

    public TouchInAreaEvent OnTouchInArea = new TouchInAreaEvent();

    private bool m_IsPressed = false;
    private bool m_IsIn = false;

    public void OnDestory()
    {
        OnTouchInArea.RemoveAllListeners();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (m_IsPressed && !m_IsIn)
            SetIn(true);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (m_IsPressed && m_IsIn)
            SetIn(false);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        m_IsPressed = true;
        SetIn(true);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        m_IsPressed = false;
        if (m_IsIn)
            SetIn(false);
    }

    private void SetIn(bool isIn)
    {
        m_IsIn = isIn;
        OnTouchInArea.Invoke(isIn);
    }
}
