namespace SrpEngine.WebGL
{
    /// <summary>
    /// Sizes a node reports to its parent layout group; unset sizes are -1 and lose to the other
    /// components' values in RGUIComBlock.GetBlockLayoutElementSize.
    /// </summary>
    public class RGUILayoutElement : RGUICom
    {
        public bool ignoreLayout;
        private RGUILayoutElementDatas.LayoutElementItem item;

        public override void ReadInPool(int index)
        {
            base.ReadInPool(index);
            item = RGUILayoutElementDatas.GetItem(index);
            ignoreLayout = item.ignoreLayout == 1;
        }

        public override void GetLayoutElementSize(int axis, out float minSize, out float preferredSize, out float flexibleSize)
        {
            minSize = axis == 0 ? item.minWidth : item.minHeight;
            preferredSize = axis == 0 ? item.preferredWidth : item.preferredHeight;
            flexibleSize = axis == 0 ? item.flexibleWidth : item.flexibleHeight;
        }
    }
}
