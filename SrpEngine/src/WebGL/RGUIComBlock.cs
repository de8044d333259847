/*
 * Holds one entity's components in a slot array indexed by RGUICore.ComType, plus a list of the
 * types actually present in load order. ReadInPool looks up the entity's block description in
 * RGUIDatas, takes one component per item from RGUIPools, loads its data and records its type;
 * Release hands them all back. Every forwarded hook walks comTypes in that load order, so
 * components run in the order the block data lists them. Size queries take per-axis maxima across
 * components, and ModifyMesh reaches only types flagged in RGUICore.isMeshModiferTypes.
 */
using UnityEngine;

namespace SrpEngine.WebGL
{
    // 每个节点有个RGUIComBlock, 挂载的所有组件类型
    // 比如一个节点使用了Image和RawImage两个组件, 那么block[(Int)RGUICoreComType.Image].block[(Int)RGUICoreComType.RawImage]都不为空
    public class RGUIComBlock
    {
        public void Release()
        {
            // Components go back to the pool by their recorded type and their slots are emptied,
            // since GetCom reads the slots directly.
            for (var i = 0; i < comTypes.Count; i++)
            {
                RGUIPools.ReleaseCom(comTypes[i], block[(int) comTypes[i]]);
                block[(int) comTypes[i]] = null;
            }

            // Emptying comTypes and resetting the layout index lets the same block be filled again
            // by a later ReadInPool.
            comTypes.Clear();
            existsLayoutGroupTypeIndex = -1;
        }

        // Entity的ReadInPool会调用这个接口
        // 一个Block里面会使用的组件加载
        public void ReadInPool(int dataId)
        {
            // dataId is mapped to a comBlockPool index through comBlockIndices; an id with no
            // entry there reads pool slot 0, since that int array starts zeroed.
            var poolId = RGUIDatas.comBlockIndices[dataId];
            foreach (var item in RGUIDatas.comBlockPool[poolId].comItems)
            {
                var comPoolType = item.poolType;
                // Records the position this type will take in comTypes (the Count before the Add
                // below); if a block lists more than one layout-group type, the last one wins.
                if (RGUICore.isLayoutGroupTypes[comPoolType])
                    existsLayoutGroupTypeIndex = comTypes.Count;

                // The pool type byte serves both as the ComType passed to RGUIPools and as the
                // slot index, so it must be below ComType.Max.
                var cpt = RGUIPools.GetCom((RGUICore.ComType) comPoolType);
                cpt.ReadInPool(item.poolIndex);
                // A second item of the same type overwrites this slot while comTypes gets the type
                // twice, so every forwarded hook then runs twice on the later component.
                block[comPoolType] = cpt;
                comTypes.Add((RGUICore.ComType) comPoolType);
            }
        }

        // 使用这个数据块的组件调用Awake
        public void OnEntityAwake()
        {
            for (var i = 0; i < comTypes.Count; i++)
                block[(int) comTypes[i]].OnEntityAwake();
        }

        public void OnEntityEnable()
        {
            for (var i = 0; i < comTypes.Count; i++)
                block[(int) comTypes[i]].OnEntityEnable();
        }

        public void OnEntityDisable()
        {
            for (var i = 0; i < comTypes.Count; i++)
                block[(int) comTypes[i]].OnEntityDisable();
        }

        public void OnEntityDestroy()
        {
            for (var i = 0; i < comTypes.Count; i++)
                block[(int) comTypes[i]].OnEntityDestroy();
        }

        public void OnAddToNodeTree(RGUINode node)
        {
            for (var i = 0; i < comTypes.Count; i++)
                block[(int) comTypes[i]].OnAddToNodeTree(node);
        }

        public void OnLayout()
        {
            for (var i = 0; i < comTypes.Count; i++)
                block[(int) comTypes[i]].OnLayout();
        }

        public void OnRender()
        {
            for (var i = 0; i < comTypes.Count; i++)
                block[(int) comTypes[i]].OnRender();
        }

        /// <summary>
        /// Unused slots stay null, so a type the block doesn't hold gives null.
        /// </summary>
        public RGUICom GetCom(RGUICore.ComType comType)
        {
            return block[(int) comType];
        }

        public RGUICom TryGetLayoutCom()
        {
            // The stored value indexes comTypes, not block, hence the double lookup.
            if (existsLayoutGroupTypeIndex != -1)
                return block[(int) comTypes[existsLayoutGroupTypeIndex]];

            return null;
        }

        public void GetBlockLayoutElementSize(int axis, out float minSize, out float preferredSize,
            out float flexibleSize)
        {
            minSize = 0.0f;
            preferredSize = 0.0f;
            flexibleSize = 0.0f;
            for (var i = 0; i < comTypes.Count; i++)
            {
                float comMinSize, comPreferredSize, comFlexibleSize;
                block[(int) comTypes[i]].GetLayoutElementSize(axis, out comMinSize, out comPreferredSize,
                    out comFlexibleSize);
                // Per-axis maxima across components: e.g. components reporting (0, 100, 0) and
                // (20, 80, 1) give min 20, preferred 100, flexible 1.
                minSize = comMinSize > minSize ? comMinSize : minSize;
                preferredSize = comPreferredSize > preferredSize ? comPreferredSize : preferredSize;
                flexibleSize = comFlexibleSize > flexibleSize ? comFlexibleSize : flexibleSize;
            }

            // Preferred is raised to at least min, e.g. min 120 with preferred 100 gives preferred
            // 120; with no components all three stay 0.
            preferredSize = minSize > preferredSize ? minSize : preferredSize;
        }

        public void ModifyMesh(RGUIVertexStream stream)
        {
            for (var i = 0; i < comTypes.Count; i++)
            {
                // Only types flagged after RGUICore.Initialize receive ModifyMesh; before it runs
                // the table is all false and no component is called.
                if (RGUICore.isMeshModiferTypes[(int) comTypes[i]])
                    block[(int) comTypes[i]].ModifyMesh(stream);
            }
        }

        //----------------------------------------------------------------
        private RGUICom[]                        block = new RGUICom[(byte)RGUICore.ComType.Max];

        /// <summary>
        /// Types present in load order; the forwarded hooks iterate this list instead of scanning
        /// all block slots.
        /// </summary>
        private System.Collections.Generic.List<RGUICore.ComType>
                                                 comTypes = new System.Collections.Generic.List<RGUICore.ComType>();

        /// <summary>
        /// -1 means no layout-group component was loaded; otherwise it is an index into comTypes.
        /// </summary>
        private int                              existsLayoutGroupTypeIndex = -1;
    }
}
