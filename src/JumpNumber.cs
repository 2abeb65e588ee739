using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A damage or heal number: SetNum shows it, then over argDuration seconds it rises by argPos and,
/// once arg2 of the time has passed, fades out; at the end it hides itself so it can be reused.
/// </summary>
public class JumpNumber : MonoBehaviour
{
    /// <summary>Font size of the number; 0 keeps the text's own.</summary>
    public int arg1;
    /// <summary>Fraction of the duration after which the number starts to fade.</summary>
    public float arg2 = 0.5f;
    public float argDuration = 1f;
    /// <summary>How far the number rises over its duration.</summary>
    public Vector3 argPos = new Vector3(0f, 50f, 0f);
    public float _animEndTime;

    Text m_Text;
    Vector3 m_StartPos;

    public void SetNum(int num) { SetNum(num.ToString()); }

    public void SetNum(string num)
    {
        if (m_Text == null) m_Text = GetComponentInChildren<Text>(true);
        m_Text.text = num;
        if (arg1 > 0) m_Text.fontSize = arg1;
        SetAlpha(1f);
        m_StartPos = transform.localPosition;
        _animEndTime = Time.time + argDuration;
        gameObject.SetActive(true);
    }

    void SetAlpha(float a)
    {
        Color c = m_Text.color;
        c.a = a;
        m_Text.color = c;
    }

    void Update()
    {
        if (m_Text == null) return;
        float t = argDuration > 0f ? 1f - (_animEndTime - Time.time) / argDuration : 1f;
        if (t >= 1f)
        {
            transform.localPosition = m_StartPos;
            gameObject.SetActive(false);
            return;
        }
        transform.localPosition = m_StartPos + argPos * t;
        SetAlpha(t <= arg2 ? 1f : 1f - (t - arg2) / (1f - arg2));
    }
}
