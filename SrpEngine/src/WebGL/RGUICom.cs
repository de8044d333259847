/*
 * Base for stateless UI components whose per-entity data is loaded from pools by index; an
 * instance only records its lifecycle state and the RGUINode it is bound to. RGUIComBlock drives
 * the virtual hooks: ReadInPool on load, the OnEntity callbacks, OnAddToNodeTree to bind the node,
 * then OnLayout and OnRender each pass. The default OnLayout marks enabled layout-group ancestors
 * dirty when the node's flag shows a size change, and the default OnRender refreshes the node's
 * clip rect from its parent. Both defaults dereference node, so they need OnAddToNodeTree to have
 * run and Release not yet.
 */
namespace SrpEngine.WebGL
{
    /// <summary>
    /// unity组件（Component）使用统一的数据结构
    /// 所有组件的派生类，应该是无状态的, 不用保存运行时的组件数据, 保存了GUINode引用, 因为需要访问GUINodeTree和Entity
    /// 所有组件的数据保存在Entity类中
    /// 组件数据按照类型加入到block中，数据保存在RGUIEntity中
    /// new和delete的几个函数, 派生类只有实现Read和Release, 其他的是主包Unity更新事件, 需要重写时候再重写
    /// </summary>
    public class RGUICom
    {
        /// <summary>
        /// Last lifecycle callback this component received; each OnEntity hook writes it and
        /// Release resets it to None.
        /// </summary>
        private RGUICore.ActiveState  activeState;
        /// <summary>
        /// Set by OnAddToNodeTree and cleared by Release; the layout and render defaults read
        /// node.flag, node.parent and node.clipRect through it, so it must be non-null while they
        /// run.
        /// </summary>
        protected RGUINode            node;

        //----------------------------------------------------------------
        // 从池中读取数据
        public virtual void           ReadInPool(int index)
        {
        }

        /// <summary>
        /// Clears the node binding and lifecycle state so a pooled instance carries nothing over
        /// from its previous entity; overrides should call base for that reason.
        /// </summary>
        public virtual void           Release()
        {
            node = null;
            activeState = RGUICore.ActiveState.None;
        }


        //----------------------------------------------------------------
        public virtual void           OnEntityAwake()
        {
            activeState = RGUICore.ActiveState.Awake;
        }

        public virtual void           OnEntityEnable()
        {
            activeState = RGUICore.ActiveState.Enable;
        }

        public virtual void           OnEntityDisable()
        {
            activeState = RGUICore.ActiveState.Disable;
        }

        public virtual void           OnEntityDestroy()
        {
            activeState = RGUICore.ActiveState.Destroy;
        }

        //----------------------------------------------------------------
        public virtual void           OnAddToNodeTree(RGUINode node)
        {
            this.node = node;
        }

        //----------------------------------------------------------------
        //
        // 获取size，目前给CanvasSize和ContentSizeFitter用的
        public virtual void           GetLayoutElementSize(int axis, out float minSize,
            out float preferredSize, out float flexibleSize)
        {
            // All zeros means a component that doesn't override this adds nothing, because
            // RGUIComBlock.GetBlockLayoutElementSize keeps the maximum across components and a 0
            // never raises it.
            minSize = 0.0f;
            preferredSize = 0.0f;
            flexibleSize = 0.0f;
        }

        //----------------------------------------------------------------
        public virtual void           ModifyMesh(RGUIVertexStream stream){}

        public virtual void           OnLayout()
        {
            // Overrides should call base.OnLayout, as RGUIDirectionLayoutGroup does, or ancestor
            // layout groups are not marked dirty when this node's size changes.
            TryUpdateParentLayoutGroup();
        }

        public virtual void           OnRender()
        {
            // Overrides should call base.OnRender so nodes with flag bit WS still get their clip
            // rect recomputed.
            TryUpdateClipRect();
        }

        //----------------------------------------------------------------
        // 如果是LayoutElement影响到Size，需要刷新下父节点的LayoutGroup
        private void                  TryUpdateParentLayoutGroup()
        {
            // LayoutElement的Size发生了变化
            bool                      sizeChanged = false;
            // Any one of the node.flag bits WS, TP or AE counts as a size change; other bits never
            // trigger a relayout.
            if ((node.flag & (int)Flag.WS)  != 0 ||
                (node.flag & (int)Flag.TP) != 0 ||
                (node.flag & (int)Flag.AE) != 0 )
                    sizeChanged = true;

            if (!sizeChanged)
                return;

            // Walks upward until the root and stops at the first ancestor that is disabled or has
            // no layout component, so only an unbroken chain of enabled layout-group ancestors is
            // dirtied; e.g. node -> A(layout) -> B(layout) -> C(none) -> D(layout) marks A and B
            // only.
            for (var parent = node.parent; parent != RGUINode.rootNode; parent = parent.parent)
            {
                if(!parent.IsEnable())
                    break;

                var layoutCom = parent.entity.TryGetLayoutCom();
                if(layoutCom == null)
                    break;

                RGUINodeTree.SetDirty(parent);
            }
        }

        //----------------------------------------------------------------
        // 影响ClipRect的组件 如果发生变化需要更新节点
        private void                  TryUpdateClipRect()
        {
            // Only nodes with flag bit WS recompute their clip rect; all others keep their current
            // one.
            if ((node.flag & (int)Flag.WS) == 0)
                return;

            // node.parent is dereferenced without a check, so this default assumes every node with
            // bit WS has a parent.
            var parent = node.parent;
            var isParentOwenRect = false;
            if ((parent.flag & 1024) != 0)
                isParentOwenRect = true;

            node.SetClipRect(isParentOwenRect, parent.clipRect);
        }
    }
}
