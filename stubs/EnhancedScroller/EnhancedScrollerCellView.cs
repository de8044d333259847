// Stands in for EnhancedScroller's EnhancedScrollerCellView: one visible cell of a scroller.
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScrollerCellView : MonoBehaviour
    {
        public int dataIndex;
        public int cellIndex;
        public bool active;

        public virtual void RefreshCellView()
        {
        }
    }
}
