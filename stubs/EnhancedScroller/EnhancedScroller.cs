// Replacement for the EnhancedScroller plug-in (EnhancedUI): a recycling list on a ScrollRect. It
// asks its delegate for the number of cells, each cell's size and its view, lays the visible cells
// out along the scroll axis in the ScrollRect's content (from the top or the left, after the
// padding, with the spacing between), recycles the views that scroll out of sight, and scrolls or
// jumps to a data index, tweened over frame time with its tween types. With Loop the data is laid
// out three times over and the position is kept on the middle copy.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace EnhancedUI.EnhancedScroller
{
    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);
        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);
        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }

    public delegate void CellViewVisibilityChangedDelegate(EnhancedScrollerCellView cellView);
    public delegate void CellViewWillRecycleDelegate(EnhancedScrollerCellView cellView);
    public delegate void ScrollerScrolledDelegate(EnhancedScroller scroller, Vector2 val, float scrollPosition);
    public delegate void ScrollerSnappedDelegate(EnhancedScroller scroller, int cellIndex, int dataIndex, EnhancedScrollerCellView cellView);
    public delegate void ScrollerScrollingChangedDelegate(EnhancedScroller scroller, bool scrolling);
    public delegate void ScrollerTweeningChangedDelegate(EnhancedScroller scroller, bool tweening);

    [RequireComponent(typeof(ScrollRect))]
    public class EnhancedScroller : MonoBehaviour
    {
        public enum ScrollDirectionEnum { Vertical, Horizontal }
        public enum CellViewPositionEnum { Before, After }
        public enum ScrollbarVisibilityEnum { OnlyIfNeeded, Always, Never }
        public enum TweenType
        {
            immediate, linear, spring,
            easeInQuad, easeOutQuad, easeInOutQuad,
            easeInCubic, easeOutCubic, easeInOutCubic,
            easeInQuart, easeOutQuart, easeInOutQuart,
            easeInQuint, easeOutQuint, easeInOutQuint,
            easeInSine, easeOutSine, easeInOutSine,
            easeInExpo, easeOutExpo, easeInOutExpo,
            easeInCirc, easeOutCirc, easeInOutCirc,
            easeInBounce, easeOutBounce, easeInOutBounce,
            easeInBack, easeOutBack, easeInOutBack,
            easeInElastic, easeOutElastic, easeInOutElastic,
        }

        public ScrollDirectionEnum scrollDirection;
        public float spacing;
        public RectOffset padding = new RectOffset();
        public bool snapping;
        public float snapVelocityThreshold;
        public float snapWatchOffset;
        public float snapJumpToOffset;
        public float snapCellCenterOffset;
        public bool snapUseCellSpacing;
        public TweenType snapTweenType;
        public float snapTweenTime;
        public CellViewVisibilityChangedDelegate cellViewVisibilityChanged;
        public CellViewWillRecycleDelegate cellViewWillRecycle;
        public ScrollerScrolledDelegate scrollerScrolled;
        public ScrollerSnappedDelegate scrollerSnapped;
        public ScrollerScrollingChangedDelegate scrollerScrollingChanged;
        public ScrollerTweeningChangedDelegate scrollerTweeningChanged;

        ScrollRect m_ScrollRect;
        readonly List<float> m_Sizes = new List<float>();
        readonly List<float> m_Offsets = new List<float>();
        readonly List<EnhancedScrollerCellView> m_Active = new List<EnhancedScrollerCellView>();
        readonly List<EnhancedScrollerCellView> m_Recycled = new List<EnhancedScrollerCellView>();
        int m_DataCount;
        bool m_Loop;
        ScrollbarVisibilityEnum m_ScrollbarVisibility;
        float m_LastPosition;
        bool m_SnapPending;
        TweenType m_TweenType;
        float m_TweenFrom, m_TweenTo, m_TweenTime, m_TweenElapsed;
        Action m_TweenDone;

        public IEnhancedScrollerDelegate Delegate { get; set; }
        public bool IsScrolling { get; private set; }
        public bool IsTweening { get; private set; }
        public int StartCellViewIndex { get; private set; }
        public int EndCellViewIndex { get; private set; } = -1;
        public int StartDataIndex { get { return m_DataCount == 0 ? 0 : StartCellViewIndex % m_DataCount; } }
        public int EndDataIndex { get { return m_DataCount == 0 ? 0 : EndCellViewIndex % m_DataCount; } }
        public int NumberOfCells { get { return m_DataCount; } }

        public ScrollRect ScrollRect
        {
            get
            {
                if (m_ScrollRect == null) m_ScrollRect = GetComponent<ScrollRect>();
                return m_ScrollRect;
            }
        }

        bool vertical { get { return scrollDirection == ScrollDirectionEnum.Vertical; } }

        public float ScrollRectSize { get { Rect r = ScrollRect.viewport.rect; return vertical ? r.height : r.width; } }

        float ContentSize
        {
            get
            {
                int n = m_Offsets.Count;
                float end = n == 0 ? (vertical ? padding.top : padding.left) : m_Offsets[n - 1] + m_Sizes[n - 1];
                return end + (vertical ? padding.bottom : padding.right);
            }
        }

        public float ScrollSize { get { return Mathf.Max(0f, ContentSize - ScrollRectSize); } }

        public float ScrollPosition
        {
            get { Vector2 p = ScrollRect.content.anchoredPosition; return vertical ? p.y : -p.x; }
            set
            {
                float v = Mathf.Clamp(value, 0f, ScrollSize);
                ScrollRect.content.anchoredPosition = vertical ? new Vector2(0f, v) : new Vector2(-v, 0f);
                RefreshVisible();
            }
        }

        public float NormalizedScrollPosition { get { float s = ScrollSize; return s > 0f ? ScrollPosition / s : 0f; } }

        public bool Loop
        {
            get { return m_Loop; }
            set
            {
                if (m_Loop == value) return;
                int data = StartDataIndex;
                m_Loop = value;
                ReloadData(0f);
                ScrollPosition = GetScrollPositionForDataIndex(data, CellViewPositionEnum.Before);
                m_LastPosition = ScrollPosition;
            }
        }

        public ScrollbarVisibilityEnum ScrollbarVisibility
        {
            get { return m_ScrollbarVisibility; }
            set { m_ScrollbarVisibility = value; ShowScrollbar(); }
        }

        public Vector2 Velocity { get { return ScrollRect.velocity; } set { ScrollRect.velocity = value; } }

        public float LinearVelocity
        {
            get { return vertical ? Velocity.y : Velocity.x; }
            set { Velocity = vertical ? new Vector2(0f, value) : new Vector2(value, 0f); }
        }

        void Awake()
        {
            ScrollRect sr = ScrollRect;
            sr.vertical = vertical;
            sr.horizontal = !vertical;
            if (sr.content == null)
            {
                GameObject container = new GameObject("Container", typeof(RectTransform));
                container.transform.SetParent(sr.viewport, false);
                sr.content = (RectTransform)container.transform;
            }
            RectTransform c = sr.content;
            c.anchorMin = vertical ? new Vector2(0f, 1f) : Vector2.zero;
            c.anchorMax = vertical ? Vector2.one : new Vector2(0f, 1f);
            c.pivot = new Vector2(0f, 1f);
            c.anchoredPosition = Vector2.zero;
        }

        /// <summary>A recycled view made from the same prefab (same cellIdentifier), or a new one.</summary>
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            EnhancedScrollerCellView view = m_Recycled.Find(v => v.cellIdentifier == cellPrefab.cellIdentifier);
            if (view != null)
            {
                m_Recycled.Remove(view);
                return view;
            }
            view = Instantiate(cellPrefab);
            view.transform.SetParent(ScrollRect.content, false);
            return view;
        }

        /// <summary>Asks the delegate again for every cell and puts the position at the given fraction of the scroll size.</summary>
        public void ReloadData(float scrollPositionFactor = 0f)
        {
            ClearActive();
            m_Sizes.Clear();
            m_Offsets.Clear();
            m_DataCount = Delegate != null ? Delegate.GetNumberOfCells(this) : 0;
            float offset = vertical ? padding.top : padding.left;
            int cells = m_DataCount * (m_Loop ? 3 : 1);
            for (int i = 0; i < cells; i++)
            {
                float size = Delegate.GetCellViewSize(this, i % m_DataCount);
                m_Offsets.Add(offset);
                m_Sizes.Add(size);
                offset += size + spacing;
            }
            Vector2 sd = ScrollRect.content.sizeDelta;
            if (vertical) sd.y = ContentSize; else sd.x = ContentSize;
            ScrollRect.content.sizeDelta = sd;
            ShowScrollbar();
            ScrollPosition = scrollPositionFactor * ScrollSize;
            m_LastPosition = ScrollPosition;
        }

        public void RefreshActiveCellViews()
        {
            foreach (EnhancedScrollerCellView v in m_Active.ToArray()) v.RefreshCellView();
        }

        public void ClearAll()
        {
            ClearActive();
            ClearRecycled();
        }

        public void ClearActive()
        {
            foreach (EnhancedScrollerCellView v in m_Active.ToArray()) Recycle(v);
            StartCellViewIndex = 0;
            EndCellViewIndex = -1;
        }

        public void ClearRecycled()
        {
            foreach (EnhancedScrollerCellView v in m_Recycled) Destroy(v.gameObject);
            m_Recycled.Clear();
        }

        public void ToggleLoop() { Loop = !Loop; }

        /// <summary>
        /// Scrolls so that the point cellOffset (0 its start, 1 its end, with half the spacing on
        /// each side when useSpacing) of the data index's cell sits at scrollerOffset of the view.
        /// </summary>
        public void JumpToDataIndex(int dataIndex, float scrollerOffset = 0f, float cellOffset = 0f, bool useSpacing = true, TweenType tweenType = TweenType.immediate, float tweenTime = 0f, Action jumpComplete = null)
        {
            if (m_DataCount == 0) return;
            int cell = Mathf.Clamp(dataIndex, 0, m_DataCount - 1) + (m_Loop ? m_DataCount : 0);
            float pad = useSpacing ? spacing : 0f;
            float target = m_Offsets[cell] - pad * 0.5f + cellOffset * (m_Sizes[cell] + pad) - scrollerOffset * ScrollRectSize;
            target = Mathf.Clamp(target, 0f, ScrollSize);
            if (tweenType == TweenType.immediate || tweenTime <= 0f)
            {
                ScrollPosition = target;
                if (jumpComplete != null) jumpComplete();
                return;
            }
            m_TweenType = tweenType;
            m_TweenFrom = ScrollPosition;
            m_TweenTo = target;
            m_TweenTime = tweenTime;
            m_TweenElapsed = 0f;
            m_TweenDone = jumpComplete;
            if (!IsTweening)
            {
                IsTweening = true;
                if (scrollerTweeningChanged != null) scrollerTweeningChanged(this, true);
            }
        }

        /// <summary>Jumps to the cell under snapWatchOffset of the view with the snap settings, then tells scrollerSnapped.</summary>
        public void Snap()
        {
            if (m_DataCount == 0) return;
            int cell = GetCellViewIndexAtPosition(ScrollPosition + ScrollRectSize * Mathf.Clamp01(snapWatchOffset));
            int data = cell % m_DataCount;
            int snapped = data + (m_Loop ? m_DataCount : 0);
            JumpToDataIndex(data, snapJumpToOffset, snapCellCenterOffset, snapUseCellSpacing, snapTweenType, snapTweenTime, () =>
            {
                if (scrollerSnapped != null) scrollerSnapped(this, snapped, data, m_Active.Find(v => v.cellIndex == snapped));
            });
        }

        public float GetScrollPositionForCellViewIndex(int cellViewIndex, CellViewPositionEnum insertPosition)
        {
            if (m_Offsets.Count == 0) return 0f;
            int i = Mathf.Clamp(cellViewIndex, 0, m_Offsets.Count - 1);
            return insertPosition == CellViewPositionEnum.Before ? m_Offsets[i] : m_Offsets[i] + m_Sizes[i];
        }

        public float GetScrollPositionForDataIndex(int dataIndex, CellViewPositionEnum insertPosition)
        {
            return GetScrollPositionForCellViewIndex(dataIndex + (m_Loop ? m_DataCount : 0), insertPosition);
        }

        /// <summary>The last cell starting at or before position (the spacing after a cell counts as its own).</summary>
        public int GetCellViewIndexAtPosition(float position)
        {
            int i = 0;
            while (i + 1 < m_Offsets.Count && m_Offsets[i + 1] <= position) i++;
            return i;
        }

        void Update()
        {
            if (IsTweening)
            {
                m_TweenElapsed += Time.deltaTime;
                float t = Mathf.Clamp01(m_TweenElapsed / m_TweenTime);
                ScrollPosition = m_TweenFrom + (m_TweenTo - m_TweenFrom) * Ease(m_TweenType, t);
                if (t >= 1f)
                {
                    IsTweening = false;
                    if (scrollerTweeningChanged != null) scrollerTweeningChanged(this, false);
                    Action done = m_TweenDone;
                    m_TweenDone = null;
                    if (done != null) done();
                }
            }
            else if (m_Loop && m_DataCount > 0)
            {
                float set = m_Offsets[m_DataCount] - m_Offsets[0], mid = m_Offsets[m_DataCount];
                float p = ScrollPosition;
                if (p < mid - set * 0.5f) { ScrollPosition = p + set; m_LastPosition += set; }
                else if (p >= mid + set * 0.5f) { ScrollPosition = p - set; m_LastPosition -= set; }
            }
            // This stub finds movement by polling the position once a frame here, so
            // scrollerScrolled fires at most once a frame, from Update; EnhancedScroller instead
            // reacts to the ScrollRect's onValueChanged.
            float pos = ScrollPosition;
            bool moved = pos != m_LastPosition;
            if (moved)
            {
                m_LastPosition = pos;
                if (!IsTweening) m_SnapPending = true;
                RefreshVisible();
                if (scrollerScrolled != null) scrollerScrolled(this, ScrollRect.normalizedPosition, pos);
            }
            if (moved != IsScrolling)
            {
                IsScrolling = moved;
                if (scrollerScrollingChanged != null) scrollerScrollingChanged(this, moved);
            }
            if (!moved && snapping && m_SnapPending && !IsTweening && Mathf.Abs(LinearVelocity) <= snapVelocityThreshold)
            {
                m_SnapPending = false;
                Snap();
            }
        }

        /// <summary>Recycles the views that left the view and asks the delegate for the cells that came into it.</summary>
        void RefreshVisible()
        {
            float from = ScrollPosition, to = from + ScrollRectSize;
            int start = 0, end = -1;
            for (int i = 0; i < m_Offsets.Count; i++)
            {
                if (m_Offsets[i] + m_Sizes[i] <= from || m_Offsets[i] >= to) continue;
                if (end < 0) start = i;
                end = i;
            }
            StartCellViewIndex = start;
            EndCellViewIndex = end;
            foreach (EnhancedScrollerCellView v in m_Active.ToArray())
                if (v.cellIndex < start || v.cellIndex > end) Recycle(v);
            for (int i = start; i <= end; i++)
                if (!m_Active.Exists(v => v.cellIndex == i)) AddCellView(i);
        }

        void AddCellView(int cellIndex)
        {
            int dataIndex = cellIndex % m_DataCount;
            EnhancedScrollerCellView view = Delegate.GetCellView(this, dataIndex, cellIndex);
            view.cellIndex = cellIndex;
            view.dataIndex = dataIndex;
            view.active = true;
            RectTransform rt = (RectTransform)view.transform;
            rt.SetParent(ScrollRect.content, false);
            rt.anchorMin = vertical ? new Vector2(0f, 1f) : Vector2.zero;
            rt.anchorMax = vertical ? Vector2.one : new Vector2(0f, 1f);
            rt.pivot = new Vector2(0f, 1f);
            // Cells stretch across the whole content on the cross axis here, so the left and right
            // padding (top and bottom when horizontal) is not applied, whereas EnhancedScroller
            // hands all of its padding to its layout group.
            rt.sizeDelta = vertical ? new Vector2(0f, m_Sizes[cellIndex]) : new Vector2(m_Sizes[cellIndex], 0f);
            // Each view is placed by its own anchored position at its offset, so sibling order
            // does not decide where it appears; EnhancedScroller itself orders views under a
            // layout group between two padder elements.
            rt.anchoredPosition = vertical ? new Vector2(0f, -m_Offsets[cellIndex]) : new Vector2(m_Offsets[cellIndex], 0f);
            view.gameObject.SetActive(true);
            m_Active.Add(view);
            if (cellViewVisibilityChanged != null) cellViewVisibilityChanged(view);
        }

        void Recycle(EnhancedScrollerCellView view)
        {
            if (cellViewWillRecycle != null) cellViewWillRecycle(view);
            m_Active.Remove(view);
            m_Recycled.Add(view);
            view.active = false;
            view.gameObject.SetActive(false);
            if (cellViewVisibilityChanged != null) cellViewVisibilityChanged(view);
        }

        void ShowScrollbar()
        {
            Scrollbar bar = vertical ? ScrollRect.verticalScrollbar : ScrollRect.horizontalScrollbar;
            if (bar == null) return;
            bool show = m_ScrollbarVisibility == ScrollbarVisibilityEnum.Always || (m_ScrollbarVisibility == ScrollbarVisibilityEnum.OnlyIfNeeded && ScrollSize > 0f);
            bar.gameObject.SetActive(show);
        }

        /// <summary>The eased fraction: each ease type in, out (mirrored) and in-out (halves).</summary>
        static float Ease(TweenType type, float t)
        {
            if (type == TweenType.linear) return t;
            if (type == TweenType.spring) return 1f - Mathf.Cos(t * Mathf.PI * 2.5f) * Mathf.Exp(-6f * t);
            int k = (int)type - (int)TweenType.easeInQuad, kind = k / 3, mode = k % 3;
            if (mode == 0) return EaseIn(kind, t);
            if (mode == 1) return 1f - EaseIn(kind, 1f - t);
            return t < 0.5f ? EaseIn(kind, 2f * t) * 0.5f : 1f - EaseIn(kind, 2f - 2f * t) * 0.5f;
        }

        static float EaseIn(int kind, float t)
        {
            switch (kind)
            {
                case 0: return t * t;
                case 1: return t * t * t;
                case 2: return t * t * t * t;
                case 3: return t * t * t * t * t;
                case 4: return 1f - Mathf.Cos(t * Mathf.PI * 0.5f);
                case 5: return t <= 0f ? 0f : Mathf.Pow(2f, 10f * (t - 1f));
                case 6: return 1f - Mathf.Sqrt(1f - t * t);
                case 7: return 1f - BounceOut(1f - t);
                case 8: return t * t * (2.70158f * t - 1.70158f);
                default: return t <= 0f || t >= 1f ? t : -Mathf.Pow(2f, 10f * (t - 1f)) * Mathf.Sin((t - 1.075f) * 2f * Mathf.PI / 0.3f);
            }
        }

        static float BounceOut(float t)
        {
            if (t < 1f / 2.75f) return 7.5625f * t * t;
            if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
            if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
            t -= 2.625f / 2.75f;
            return 7.5625f * t * t + 0.984375f;
        }
    }
}
