// Engine stand-in: Unity UI's Text, Image and RawImage, and Font. Text lays its characters out as
// fixed-advance quads (half the font size for narrow characters, the full size for wide ones), four
// vertices a character including line breaks, top-left, top-right, bottom-right, bottom-left, as
// Unity's text generator emits them.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum TextAlignment { Left, Center, Right }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public enum HorizontalWrapMode { Wrap, Overflow }
    public enum VerticalWrapMode { Truncate, Overflow }

    public struct CharacterInfo
    {
        public int index;
        public int size;
        public FontStyle style;
        public int advance;
        public Vector2 uvBottomLeft;
        public Vector2 uvBottomRight;
        public Vector2 uvTopLeft;
        public Vector2 uvTopRight;
        public int minX;
        public int maxX;
        public int minY;
        public int maxY;
        public int glyphWidth { get { return maxX - minX; } }
        public int glyphHeight { get { return maxY - minY; } }
    }

    public sealed class Font : Object
    {
        public Font() : this("Arial") { }
        public Font(string name) { this.name = name; }

        public bool dynamic { get; set; } = true;
        public int fontSize { get; set; } = 14;
        public Material material { get; set; }
        public string[] fontNames { get; set; } = new string[0];

        public static Font CreateDynamicFontFromOSFont(string fontname, int size) { return new Font(fontname) { fontSize = size }; }

        /// <summary>
        /// These overloads do nothing here; in Unity they add the characters to a dynamic font's
        /// texture so that GetCharacterInfo can find them.
        /// </summary>
        public void RequestCharactersInTexture(string characters) { }
        public void RequestCharactersInTexture(string characters, int size) { }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }

        /// <summary>
        /// Every character counts as present in this stub, while Unity's HasCharacter answers from
        /// the font's real glyph set.
        /// </summary>
        public bool HasCharacter(char c) { return true; }

        internal static float Advance(char c, int size) { return c >= 0x2E80 ? size : size * 0.5f; }

        /// <summary>Glyphs sit in a 16x16 atlas by character code.</summary>
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size = 0, FontStyle style = FontStyle.Normal)
        {
            int s = size > 0 ? size : fontSize;
            float u = (ch % 16) / 16f, v = ((ch / 16) % 16) / 16f, d = 1f / 16f;
            info = new CharacterInfo
            {
                index = ch, size = s, style = style, advance = (int)Advance(ch, s),
                minX = 0, maxX = (int)Advance(ch, s), minY = 0, maxY = s,
                uvBottomLeft = new Vector2(u, v), uvBottomRight = new Vector2(u + d, v),
                uvTopLeft = new Vector2(u, v + d), uvTopRight = new Vector2(u + d, v + d),
            };
            // Always succeeds here; Unity returns false for a character not yet in the font
            // texture, so code that never calls RequestCharactersInTexture works only in this
            // stub.
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        static Font s_DefaultFont;
        [SerializeField] protected string m_Text = string.Empty;
        Font m_Font;
        int m_FontSize = 14;
        TextAnchor m_Alignment = TextAnchor.UpperLeft;

        public virtual string text { get { return m_Text; } set { value = value ?? string.Empty; if (m_Text != value) { m_Text = value; SetVerticesDirty(); } } }
        public Font font
        {
            get
            {
                if (m_Font == null) { if (s_DefaultFont == null) s_DefaultFont = new Font("Arial"); m_Font = s_DefaultFont; }
                return m_Font;
            }
            set { m_Font = value; SetAllDirty(); }
        }
        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; SetVerticesDirty(); } }
        /// <summary>
        /// Setting the style marks nothing dirty here, unlike Unity's Text, which rebuilds its
        /// vertices and layout.
        /// </summary>
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get { return m_Alignment; } set { m_Alignment = value; SetVerticesDirty(); } }
        public bool alignByGeometry { get; set; }
        public float lineSpacing { get; set; } = 1f;
        public bool supportRichText { get; set; } = true;
        public bool resizeTextForBestFit { get; set; }
        public int resizeTextMinSize { get; set; } = 10;
        public int resizeTextMaxSize { get; set; } = 40;
        /// <summary>
        /// OnPopulateMesh never wraps or truncates, so these settings change nothing here; Unity
        /// wraps lines at the rect's width when horizontalOverflow is Wrap.
        /// </summary>
        public HorizontalWrapMode horizontalOverflow { get; set; }
        public VerticalWrapMode verticalOverflow { get; set; }
        public float pixelsPerUnit { get { Canvas c = canvas; return c != null ? c.scaleFactor : 1f; } }
        public override Texture mainTexture { get { return font.material != null ? font.material.mainTexture : null; } }

        float LineWidth(string line)
        {
            float w = 0f;
            foreach (char c in line) w += Font.Advance(c, m_FontSize);
            return w;
        }

        public virtual float preferredWidth
        {
            get
            {
                float w = 0f;
                foreach (string line in m_Text.Split('\n')) w = Mathf.Max(w, LineWidth(line));
                return w;
            }
        }

        public virtual float preferredHeight { get { return m_Text.Split('\n').Length * m_FontSize * lineSpacing; } }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            toFill.Clear();
            if (string.IsNullOrEmpty(m_Text)) return;
            Rect r = GetPixelAdjustedRect();
            string[] lines = m_Text.Split('\n');
            float lineHeight = m_FontSize * lineSpacing;
            int h = (int)m_Alignment % 3, v = (int)m_Alignment / 3;
            float blockHeight = lines.Length * lineHeight;
            float top = v == 0 ? r.yMax : v == 1 ? r.center.y + blockHeight / 2f : r.yMin + blockHeight;
            Color32 col = color;
            CharacterInfo ci;
            for (int l = 0; l < lines.Length; l++)
            {
                string line = lines[l];
                float width = LineWidth(line);
                float x = h == 0 ? r.xMin : h == 1 ? r.center.x - width / 2f : r.xMax - width;
                float y = top - l * lineHeight;
                string chars = l < lines.Length - 1 ? line + "\n" : line;
                foreach (char c in chars)
                {
                    float adv = c == '\n' ? 0f : Font.Advance(c, m_FontSize);
                    font.GetCharacterInfo(c, out ci, m_FontSize, fontStyle);
                    int start = toFill.currentVertCount;
                    toFill.AddVert(new Vector3(x, y), col, ci.uvTopLeft);
                    toFill.AddVert(new Vector3(x + adv, y), col, ci.uvTopRight);
                    toFill.AddVert(new Vector3(x + adv, y - m_FontSize), col, ci.uvBottomRight);
                    toFill.AddVert(new Vector3(x, y - m_FontSize), col, ci.uvBottomLeft);
                    toFill.AddTriangle(start, start + 1, start + 2);
                    toFill.AddTriangle(start + 2, start + 3, start);
                    x += adv;
                }
            }
        }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
        public enum OriginHorizontal { Left, Right }
        public enum OriginVertical { Bottom, Top }

        Sprite m_Sprite;
        Sprite m_OverrideSprite;
        float m_FillAmount = 1f;

        public Sprite sprite { get { return m_Sprite; } set { if (m_Sprite != value) { m_Sprite = value; SetAllDirty(); } } }
        public Sprite overrideSprite { get { return m_OverrideSprite != null ? m_OverrideSprite : m_Sprite; } set { m_OverrideSprite = value; SetAllDirty(); } }
        public Type type { get; set; }
        public FillMethod fillMethod { get; set; } = FillMethod.Radial360;
        public int fillOrigin { get; set; }
        public bool fillClockwise { get; set; } = true;
        public bool fillCenter { get; set; } = true;
        public bool preserveAspect { get; set; }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); } }
        public float alphaHitTestMinimumThreshold { get; set; }
        public override Texture mainTexture { get { Sprite s = overrideSprite; return s != null ? s.texture : base.mainTexture; } }
        public bool hasBorder { get { Sprite s = overrideSprite; return s != null && s.border.sqrMagnitude > 0f; } }
        /// <summary>
        /// Divides by a fixed 100, where Unity divides by the canvas's referencePixelsPerUnit.
        /// </summary>
        public float pixelsPerUnit { get { Sprite s = overrideSprite; return s != null ? s.pixelsPerUnit / 100f : 1f; } }

        public override void SetNativeSize()
        {
            Sprite s = overrideSprite;
            if (s == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(s.rect.width, s.rect.height) / pixelsPerUnit;
            SetAllDirty();
        }
    }

    public class RawImage : MaskableGraphic
    {
        Texture m_Texture;
        Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);

        public Texture texture { get { return m_Texture; } set { if (m_Texture != value) { m_Texture = value; SetAllDirty(); } } }
        public Rect uvRect { get { return m_UVRect; } set { m_UVRect = value; SetVerticesDirty(); } }
        public override Texture mainTexture { get { return m_Texture != null ? m_Texture : base.mainTexture; } }

        public override void SetNativeSize()
        {
            if (m_Texture == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            // Unity rounds each side to whole pixels; this stub keeps the fraction, so a
            // 10-pixel-wide texture with uvRect width 0.33 gives 3.3 here and 3 in Unity.
            rectTransform.sizeDelta = new Vector2(m_Texture.width * m_UVRect.width, m_Texture.height * m_UVRect.height);
        }
    }
}
