// Replacement for the EnhancedScroller plug-in's cell view: the component on each cell prefab. The
// scroller sets its indices and active flag; views made from the same prefab share cellIdentifier,
// which is how the scroller recycles them.
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScrollerCellView : MonoBehaviour
    {
        public string cellIdentifier;
        public int cellIndex;
        public int dataIndex;
        public bool active;

        /// <summary>Called by RefreshActiveCellViews to redraw the view from its data.</summary>
        public virtual void RefreshCellView() { }
    }
}
