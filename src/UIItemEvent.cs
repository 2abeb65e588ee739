using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Click and long-press on a list item. Holding the pointer down for longPressTime fires
/// onLongpress(true), and letting go after that fires onLongpress(false) instead of onClick.
/// </summary>
public class UIItemEvent : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
{
    public class LongpressEvent : UnityEvent<bool> { }

    public float longPressTime = 0.5f;
    public UnityEvent onClick = new UnityEvent();
    public LongpressEvent onLongpress = new LongpressEvent();

    private bool m_IsDown = false;
    private bool m_IsLongpress = false;
    private float m_DownTime = 0f;

    public void OnPointerDown(PointerEventData eventData)
    {
        m_IsDown = true;
        m_IsLongpress = false;
        m_DownTime = Time.time;
    }

    void Update()
    {
        if (m_IsDown && !m_IsLongpress && Time.time - m_DownTime >= longPressTime)
        {
            m_IsLongpress = true;
            onLongpress.Invoke(true);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        m_IsDown = false;
        if (m_IsLongpress)
            onLongpress.Invoke(false);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (m_IsLongpress)
        {
            m_IsLongpress = false;
            return;
        }
        onClick.Invoke();
    }
}
