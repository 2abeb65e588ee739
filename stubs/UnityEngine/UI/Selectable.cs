// Engine stand-in: Unity UI's controls (Selectable, Button, Toggle, ToggleGroup, Slider,
// Scrollbar, ScrollRect, InputField, Dropdown). Their UnityEvents fire when the value changes or
// when a delivered pointer event (ExecuteEvents) presses, clicks or drags them.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Imitates Unity UI's selectable controls and the Animator: each control keeps its value in a
    /// field, clamps or rounds it in a setter, and raises its UnityEvent only when the stored value
    /// changes. Pointer handlers flip the pressed and hover flags that drive the colour tint, and
    /// ToggleGroup keeps toggles exclusive through Toggle.Set and NotifyToggleOn.
    /// </summary>
    [Serializable]
    public struct ColorBlock
    {
        public Color normalColor { get; set; }
        public Color highlightedColor { get; set; }
        public Color pressedColor { get; set; }
        public Color disabledColor { get; set; }
        public float colorMultiplier { get; set; }
        public float fadeDuration { get; set; }

        public static ColorBlock defaultColorBlock
        {
            get
            {
                return new ColorBlock
                {
                    normalColor = new Color32(255, 255, 255, 255),
                    highlightedColor = new Color32(245, 245, 245, 255),
                    pressedColor = new Color32(200, 200, 200, 255),
                    disabledColor = new Color32(200, 200, 200, 128),
                    colorMultiplier = 1f,
                    fadeDuration = 0.1f,
                };
            }
        }

        public bool Equals(ColorBlock other)
        {
            return normalColor == other.normalColor && highlightedColor == other.highlightedColor && pressedColor == other.pressedColor
                && disabledColor == other.disabledColor && colorMultiplier == other.colorMultiplier && fadeDuration == other.fadeDuration;
        }

        public override bool Equals(object obj) { return obj is ColorBlock c && Equals(c); }
        public override int GetHashCode() { return normalColor.GetHashCode() ^ pressedColor.GetHashCode() ^ colorMultiplier.GetHashCode(); }
        public static bool operator ==(ColorBlock a, ColorBlock b) { return a.Equals(b); }
        public static bool operator !=(ColorBlock a, ColorBlock b) { return !a.Equals(b); }
    }

    [Serializable]
    public struct SpriteState
    {
        public Sprite highlightedSprite { get; set; }
        public Sprite pressedSprite { get; set; }
        public Sprite disabledSprite { get; set; }
    }

    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler
    {
        public enum Transition { None, ColorTint, SpriteSwap, Animation }

        bool m_Interactable = true;
        protected bool isPointerDown { get; private set; }
        protected bool isPointerInside { get; private set; }

        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; DoStateTransition(); } }
        public Graphic targetGraphic { get; set; }
        public Image image { get { return targetGraphic as Image; } set { targetGraphic = value; } }
        public Transition transition { get; set; } = Transition.ColorTint;
        public ColorBlock colors { get; set; } = ColorBlock.defaultColorBlock;
        public SpriteState spriteState { get; set; }
        public Animator animator { get { return GetComponent<Animator>(); } }

        protected override void Awake() { if (targetGraphic == null) targetGraphic = GetComponent<Graphic>(); }

        public virtual bool IsInteractable()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                CanvasGroup g = t.GetComponent<CanvasGroup>();
                if (g != null && g.enabled && !g.interactable) return false;
                if (g != null && g.ignoreParentGroups) break;
            }
            return m_Interactable;
        }

        /// <summary>
        /// Only the ColorTint transition does anything in this stub. SpriteSwap and Animation
        /// change nothing, whereas Unity swaps to the spriteState sprites or sets the animator's
        /// triggers.
        /// </summary>
        void DoStateTransition()
        {
            if (transition != Transition.ColorTint || targetGraphic == null) return;
            ColorBlock c = colors;
            Color tint = !IsInteractable() ? c.disabledColor : isPointerDown ? c.pressedColor : isPointerInside ? c.highlightedColor : c.normalColor;
            targetGraphic.CrossFadeColor(tint * c.colorMultiplier, c.fadeDuration, true, true);
        }

        public virtual void OnPointerDown(PointerEventData eventData) { isPointerDown = true; DoStateTransition(); }
        public virtual void OnPointerUp(PointerEventData eventData) { isPointerDown = false; DoStateTransition(); }
        public virtual void OnPointerEnter(PointerEventData eventData) { isPointerInside = true; DoStateTransition(); }
        public virtual void OnPointerExit(PointerEventData eventData) { isPointerInside = false; DoStateTransition(); }
        public virtual void OnSelect(BaseEventData eventData) { }
        public virtual void OnDeselect(BaseEventData eventData) { }
        public virtual void Select() { if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject); }
    }

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        void Press()
        {
            if (!IsActive() || !IsInteractable()) return;
            onClick.Invoke();
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            Press();
        }

        public virtual void OnSubmit(BaseEventData eventData) { Press(); }
    }

    public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public enum ToggleTransition { None, Fade }

        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        bool m_IsOn;
        ToggleGroup m_Group;

        public ToggleEvent onValueChanged = new ToggleEvent();
        public Graphic graphic;
        public ToggleTransition toggleTransition = ToggleTransition.Fade;

        public ToggleGroup group
        {
            get { return m_Group; }
            set
            {
                if (m_Group != null) m_Group.UnregisterToggle(this);
                m_Group = value;
                if (m_Group != null && IsActive()) { m_Group.RegisterToggle(this); if (m_IsOn) m_Group.NotifyToggleOn(this); }
            }
        }

        public bool isOn { get { return m_IsOn; } set { Set(value, true); } }

        void Set(bool value, bool sendCallback)
        {
            if (m_IsOn == value) return;
            m_IsOn = value;
            if (m_Group != null && IsActive())
            {
                if (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this);
                }
            }
            // The checkmark alpha is set at once whatever toggleTransition is. Unity cross-fades
            // it over a short time when the transition is Fade.
            if (graphic != null) graphic.canvasRenderer.SetAlpha(m_IsOn ? 1f : 0f);
            if (sendCallback) onValueChanged.Invoke(m_IsOn);
        }

        protected override void OnEnable() { if (m_Group != null) m_Group.RegisterToggle(this); }

        protected override void OnDisable() { if (m_Group != null) m_Group.UnregisterToggle(this); }

        void InternalToggle()
        {
            if (!IsActive() || !IsInteractable()) return;
            isOn = !isOn;
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            InternalToggle();
        }

        public virtual void OnSubmit(BaseEventData eventData) { InternalToggle(); }
    }

    public class ToggleGroup : UIBehaviour
    {
        readonly List<Toggle> m_Toggles = new List<Toggle>();

        public bool allowSwitchOff { get; set; }

        public void RegisterToggle(Toggle toggle) { if (!m_Toggles.Contains(toggle)) m_Toggles.Add(toggle); }

        public void UnregisterToggle(Toggle toggle) { m_Toggles.Remove(toggle); }

        /// <summary>
        /// Unity throws an ArgumentException when the toggle is not registered in the group. This
        /// stub makes no such check and just turns the others off.
        /// </summary>
        public void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle t in m_Toggles.ToArray())
            {
                if (t != toggle) t.isOn = false;
            }
        }

        public bool AnyTogglesOn() { return m_Toggles.Exists(t => t.isOn); }

        public IEnumerable<Toggle> ActiveToggles() { return m_Toggles.FindAll(t => t.isOn); }

        public void SetAllTogglesOff()
        {
            bool old = allowSwitchOff;
            allowSwitchOff = true;
            foreach (Toggle t in m_Toggles.ToArray()) t.isOn = false;
            allowSwitchOff = old;
        }
    }

    public class Slider : Selectable, IDragHandler
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

        [Serializable]
        public class SliderEvent : UnityEvent<float> { }

        float m_Value;
        float m_MinValue;
        float m_MaxValue = 1f;

        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public RectTransform fillRect { get; set; }
        public RectTransform handleRect { get; set; }
        public Direction direction { get; set; }
        public bool wholeNumbers { get; set; }
        public float minValue { get { return m_MinValue; } set { m_MinValue = value; Set(m_Value, true); } }
        public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; Set(m_Value, true); } }

        public virtual float value { get { return wholeNumbers ? Mathf.Round(m_Value) : m_Value; } set { Set(value, true); } }

        public float normalizedValue
        {
            get { return Mathf.Approximately(m_MinValue, m_MaxValue) ? 0f : Mathf.InverseLerp(m_MinValue, m_MaxValue, value); }
            set { this.value = Mathf.Lerp(m_MinValue, m_MaxValue, value); }
        }

        /// <summary>
        /// Unity also repositions fillRect and handleRect on every change. This stub stores the
        /// value without touching those rects.
        /// </summary>
        protected virtual void Set(float input, bool sendCallback)
        {
            float v = Mathf.Clamp(input, Mathf.Min(m_MinValue, m_MaxValue), Mathf.Max(m_MinValue, m_MaxValue));
            if (wholeNumbers) v = Mathf.Round(v);
            if (m_Value == v) return;
            m_Value = v;
            if (sendCallback) onValueChanged.Invoke(v);
        }

        /// <summary>
        /// Unity moves the value to where the pointer lies within the slider's rect, and drags only
        /// with the left button. This stub adds the pointer's movement delta, scaled by the rect's
        /// size, for any button.
        /// </summary>
        public virtual void OnDrag(PointerEventData eventData)
        {
            RectTransform r = transform as RectTransform;
            if (!IsActive() || !IsInteractable() || r == null) return;
            bool horizontal = direction == Direction.LeftToRight || direction == Direction.RightToLeft;
            float size = horizontal ? r.rect.width : r.rect.height;
            float d = horizontal ? eventData.delta.x : eventData.delta.y;
            if (direction == Direction.RightToLeft || direction == Direction.TopToBottom) d = -d;
            if (size > 0f) normalizedValue += d / size;
        }
    }

    public class Scrollbar : Selectable, IDragHandler
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

        [Serializable]
        public class ScrollEvent : UnityEvent<float> { }

        float m_Value;

        public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();
        public RectTransform handleRect { get; set; }
        public Direction direction { get; set; }
        public float size { get; set; } = 0.2f;
        public int numberOfSteps { get; set; }

        public float value
        {
            get { return m_Value; }
            set
            {
                float v = Mathf.Clamp01(value);
                if (numberOfSteps > 1) v = Mathf.Round(v * (numberOfSteps - 1)) / (numberOfSteps - 1);
                if (m_Value == v) return;
                m_Value = v;
                onValueChanged.Invoke(v);
            }
        }

        /// <summary>
        /// Empty here, so dragging does not change value. Unity moves the handle and the value with
        /// the pointer.
        /// </summary>
        public virtual void OnDrag(PointerEventData eventData) { }
    }

    /// <summary>
    /// Scrolls its content over its viewport. Content is taken as anchored at the top left, so a
    /// vertical position of 1 shows the top and 0 the bottom.
    /// </summary>
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }
        public enum ScrollbarVisibility { Permanent, AutoHide, AutoHideAndExpandViewport }

        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        RectTransform m_Viewport;

        public RectTransform content { get; set; }
        public RectTransform viewport { get { return m_Viewport != null ? m_Viewport : transform as RectTransform; } set { m_Viewport = value; } }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        /// <summary>
        /// This stub has no per-frame update, so elastic pull-back, inertia, elasticity and
        /// decelerationRate have no effect. Only Clamped limits the position, and the scrollbars
        /// are never synced, unlike Unity.
        /// </summary>
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public float elasticity { get; set; } = 0.1f;
        public bool inertia { get; set; } = true;
        public float decelerationRate { get; set; } = 0.135f;
        public float scrollSensitivity { get; set; } = 1f;
        public Vector2 velocity { get; set; }
        public Scrollbar horizontalScrollbar { get; set; }
        public Scrollbar verticalScrollbar { get; set; }
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

        Vector2 Overflow
        {
            get
            {
                if (content == null) return Vector2.zero;
                Rect c = content.rect, v = viewport.rect;
                return new Vector2(Mathf.Max(0f, c.width - v.width), Mathf.Max(0f, c.height - v.height));
            }
        }

        public float horizontalNormalizedPosition
        {
            get { float o = Overflow.x; return o <= 0f || content == null ? 0f : -content.anchoredPosition.x / o; }
            set { SetNormalized(0, value); }
        }

        public float verticalNormalizedPosition
        {
            get { float o = Overflow.y; return o <= 0f || content == null ? 1f : 1f - content.anchoredPosition.y / o; }
            set { SetNormalized(1, value); }
        }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { SetNormalized(0, value.x); SetNormalized(1, value.y); }
        }

        void SetNormalized(int axis, float value)
        {
            if (content == null) return;
            Vector2 p = content.anchoredPosition;
            float o = Overflow[axis];
            p[axis] = axis == 0 ? -value * o : (1f - value) * o;
            SetContentAnchoredPosition(p);
        }

        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (!horizontal) position.x = content.anchoredPosition.x;
            if (!vertical) position.y = content.anchoredPosition.y;
            if (movementType == MovementType.Clamped)
            {
                Vector2 o = Overflow;
                position.x = Mathf.Clamp(position.x, -o.x, 0f);
                position.y = Mathf.Clamp(position.y, 0f, o.y);
            }
            if (position == content.anchoredPosition) return;
            content.anchoredPosition = position;
            onValueChanged.Invoke(normalizedPosition);
        }

        public void StopMovement() { velocity = Vector2.zero; }

        public virtual void OnBeginDrag(PointerEventData eventData) { velocity = Vector2.zero; }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!IsActive() || content == null) return;
            SetContentAnchoredPosition(content.anchoredPosition + eventData.delta);
        }

        public virtual void OnEndDrag(PointerEventData eventData) { }

        /// <summary>
        /// Unity adds the flipped scroll delta, and when only one axis is enabled it folds the
        /// larger delta component into that axis. This stub subtracts the delta and does no
        /// folding.
        /// </summary>
        public virtual void OnScroll(PointerEventData data)
        {
            if (!IsActive() || content == null) return;
            Vector2 d = data.scrollDelta;
            d.y *= -1f;
            SetContentAnchoredPosition(content.anchoredPosition - d * scrollSensitivity);
        }
    }

    public class InputField : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }
        public enum InputType { Standard, AutoCorrect, Password }
        public enum CharacterValidation { None, Integer, Decimal, Alphanumeric, Name, EmailAddress }

        [Serializable]
        public class SubmitEvent : UnityEvent<string> { }

        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }

        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        string m_Text = string.Empty;

        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public OnChangeEvent onValueChange { get { return onValueChanged; } set { onValueChanged = value; } }
        public OnValidateInput onValidateInput { get; set; }
        public Text textComponent { get; set; }
        public Graphic placeholder { get; set; }
        public int characterLimit { get; set; }
        public ContentType contentType { get; set; }
        public LineType lineType { get; set; }
        public InputType inputType { get; set; }
        public CharacterValidation characterValidation { get; set; }
        public TouchScreenKeyboardType keyboardType { get; set; }
        public bool readOnly { get; set; }
        public bool isFocused { get; private set; }
        public bool multiLine { get { return lineType != LineType.SingleLine; } }
        public int caretPosition { get; set; }

        public string text
        {
            get { return m_Text; }
            // Unlike Unity, the setter ignores characterValidation, contentType and
            // onValidateInput, so any characters are stored. Only characterLimit is applied.
            set
            {
                string v = value ?? string.Empty;
                if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
                if (m_Text == v) return;
                m_Text = v;
                if (textComponent != null) textComponent.text = v;
                onValueChanged.Invoke(v);
            }
        }

        /// <summary>
        /// Focus is given at once here. Unity defers activation to its next update.
        /// </summary>
        public void ActivateInputField() { isFocused = true; }

        /// <summary>Ends editing, as closing the keyboard does, and reports the text.</summary>
        public void DeactivateInputField()
        {
            if (!isFocused) return;
            isFocused = false;
            onEndEdit.Invoke(m_Text);
        }

        public virtual void OnPointerClick(PointerEventData eventData) { if (IsInteractable()) ActivateInputField(); }

        public virtual void OnSubmit(BaseEventData eventData) { DeactivateInputField(); }

        public override void OnDeselect(BaseEventData eventData) { DeactivateInputField(); }

        /// <summary>
        /// Empty in this stub. Unity regenerates the label's displayed text.
        /// </summary>
        public void ForceLabelUpdate() { }
    }

    public class Dropdown : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public class OptionData
        {
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
            public OptionData(Sprite image) { this.image = image; }
            public OptionData(string text, Sprite image) { this.text = text; this.image = image; }
            public string text { get; set; }
            public Sprite image { get; set; }
        }

        public class OptionDataList
        {
            public List<OptionData> options { get; set; } = new List<OptionData>();
        }

        [Serializable]
        public class DropdownEvent : UnityEvent<int> { }

        int m_Value;
        List<OptionData> m_Options = new List<OptionData>();

        public RectTransform template { get; set; }
        public Text captionText { get; set; }
        public Image captionImage { get; set; }
        public Text itemText { get; set; }
        public Image itemImage { get; set; }
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();
        public bool isShown { get; private set; }

        public List<OptionData> options { get { return m_Options; } set { m_Options = value; RefreshShownValue(); } }

        public int value
        {
            get { return m_Value; }
            set
            {
                int v = Mathf.Clamp(value, 0, Mathf.Max(0, m_Options.Count - 1));
                if (m_Value == v) return;
                m_Value = v;
                RefreshShownValue();
                onValueChanged.Invoke(v);
            }
        }

        public void RefreshShownValue()
        {
            OptionData d = m_Value < m_Options.Count ? m_Options[m_Value] : null;
            if (captionText != null) captionText.text = d != null ? d.text ?? "" : "";
            if (captionImage != null) captionImage.sprite = d != null ? d.image : null;
        }

        public void AddOptions(List<OptionData> options) { m_Options.AddRange(options); RefreshShownValue(); }

        public void AddOptions(List<string> options) { foreach (string s in options) m_Options.Add(new OptionData(s)); RefreshShownValue(); }

        public void AddOptions(List<Sprite> options) { foreach (Sprite s in options) m_Options.Add(new OptionData(s)); RefreshShownValue(); }

        public void ClearOptions() { m_Options.Clear(); m_Value = 0; RefreshShownValue(); }

        /// <summary>
        /// Only sets the flag here and builds no list from template. Unity creates the dropdown
        /// list.
        /// </summary>
        public void Show() { isShown = true; }

        public void Hide() { isShown = false; }

        public virtual void OnPointerClick(PointerEventData eventData) { if (IsInteractable()) Show(); }

        public virtual void OnSubmit(BaseEventData eventData) { Show(); }
    }
}

namespace UnityEngine
{
    public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

    /// <summary>An animator: holds its parameters and the state it was told to play.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> m_Params = new Dictionary<string, object>();
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public string currentState { get; private set; }
        public void Play(string stateName) { currentState = stateName; }
        public void Play(string stateName, int layer) { currentState = stateName; }
        public void Play(string stateName, int layer, float normalizedTime) { currentState = stateName; }
        public void CrossFade(string stateName, float transitionDuration) { currentState = stateName; }
        public void CrossFade(string stateName, float transitionDuration, int layer) { currentState = stateName; }
        public void SetTrigger(string name) { m_Params[name] = true; }
        public void ResetTrigger(string name) { m_Params.Remove(name); }
        public void SetBool(string name, bool value) { m_Params[name] = value; }
        public bool GetBool(string name) { object v; return m_Params.TryGetValue(name, out v) && v is bool b && b; }
        public void SetFloat(string name, float value) { m_Params[name] = value; }
        public float GetFloat(string name) { object v; return m_Params.TryGetValue(name, out v) && v is float f ? f : 0f; }
        public void SetInteger(string name, int value) { m_Params[name] = value; }
        public int GetInteger(string name) { object v; return m_Params.TryGetValue(name, out v) && v is int i ? i : 0; }
        public void Rebind() { m_Params.Clear(); }
        /// <summary>
        /// Does nothing here, whereas Unity advances the animator by deltaTime.
        /// </summary>
        public void Update(float deltaTime) { }
    }

    public class RuntimeAnimatorController : Object { }

    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }
}
