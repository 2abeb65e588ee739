using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A Text with links: <a href=target>label</a> shows the label underlined, and a tap on it raises
/// onHrefClick with the target.
/// </summary>
public class UITextExtend : Text, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
{
    [System.Serializable]
    public class HrefClickEvent : UnityEvent<string> { }

    class HrefInfo
    {
        public string target;
        public int start;
        public int end;
        public readonly List<Rect> boxes = new List<Rect>();
    }

    static readonly Regex s_HrefRegex = new Regex("<a href=\"?([^\">]+)\"?>(.*?)</a>", RegexOptions.Singleline);

    /// <summary>The builder the displayed text is put together in, shared by every instance.</summary>
    public static StringBuilder s_faceStringBuilder = new StringBuilder();

    /// <summary>How far below the glyphs' bottom the link underline is drawn.</summary>
    public float _underlineOffset = 2f;

    public HrefClickEvent onHrefClick = new HrefClickEvent();

    string m_OriginText = string.Empty;
    readonly List<HrefInfo> m_Hrefs = new List<HrefInfo>();
    HrefInfo m_Pressed;

    /// <summary>The text as given, links included; the graphic shows it with the tags taken out.</summary>
    public override string text
    {
        get { return m_OriginText; }
        set
        {
            m_OriginText = value ?? string.Empty;
            m_Hrefs.Clear();
            s_faceStringBuilder.Length = 0;
            int last = 0;
            foreach (Match m in s_HrefRegex.Matches(m_OriginText))
            {
                s_faceStringBuilder.Append(m_OriginText, last, m.Index - last);
                HrefInfo info = new HrefInfo { target = m.Groups[1].Value, start = s_faceStringBuilder.Length };
                s_faceStringBuilder.Append(m.Groups[2].Value);
                info.end = s_faceStringBuilder.Length;
                m_Hrefs.Add(info);
                last = m.Index + m.Length;
            }
            s_faceStringBuilder.Append(m_OriginText, last, m_OriginText.Length - last);
            base.text = s_faceStringBuilder.ToString();
        }
    }

    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        base.OnPopulateMesh(toFill);
        UIVertex tl = new UIVertex(), br = new UIVertex();
        foreach (HrefInfo href in m_Hrefs)
        {
            href.boxes.Clear();
            for (int i = href.start; i < href.end && i * 4 + 3 < toFill.currentVertCount; i++)
            {
                if (m_Text[i] == '\n') continue;
                toFill.PopulateUIVertex(ref tl, i * 4);
                toFill.PopulateUIVertex(ref br, i * 4 + 2);
                Rect glyph = Rect.MinMaxRect(tl.position.x, br.position.y, br.position.x, tl.position.y);
                int n = href.boxes.Count;
                if (n > 0 && Mathf.Approximately(href.boxes[n - 1].yMax, glyph.yMax))
                    href.boxes[n - 1] = Rect.MinMaxRect(href.boxes[n - 1].xMin, glyph.yMin, glyph.xMax, glyph.yMax);
                else
                    href.boxes.Add(glyph);
            }
            // One underline quad a line, one pixel thick, _underlineOffset below the glyphs.
            foreach (Rect box in href.boxes)
            {
                float y = box.yMin - _underlineOffset;
                int s = toFill.currentVertCount;
                toFill.AddVert(new Vector3(box.xMin, y), color, Vector2.zero);
                toFill.AddVert(new Vector3(box.xMax, y), color, Vector2.zero);
                toFill.AddVert(new Vector3(box.xMax, y - 1f), color, Vector2.zero);
                toFill.AddVert(new Vector3(box.xMin, y - 1f), color, Vector2.zero);
                toFill.AddTriangle(s, s + 1, s + 2);
                toFill.AddTriangle(s + 2, s + 3, s);
            }
        }
    }

    HrefInfo HrefAt(PointerEventData eventData)
    {
        Vector3 local = transform.InverseTransformPoint(eventData.position);
        foreach (HrefInfo href in m_Hrefs)
            foreach (Rect box in href.boxes)
                if (box.Contains(new Vector2(local.x, local.y))) return href;
        return null;
    }

    public void OnPointerDown(PointerEventData eventData) { m_Pressed = HrefAt(eventData); }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (HrefAt(eventData) != m_Pressed) m_Pressed = null;
    }

    /// <summary>A tap that went down and up on the same link raises it.</summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        HrefInfo href = m_Pressed;
        m_Pressed = null;
        if (href == null || HrefAt(eventData) != href) return;
        onHrefClick.Invoke(href.target);
    }

    protected override void Awake()
    {
        base.Awake();
        onHrefClick.AddListener(OnDefaultHrefClick);
    }

    /// <summary>The listener a text starts with: it opens the link's target as a URL.</summary>
    public void OnDefaultHrefClick(string href) { Application.OpenURL(href); }
}
