/*
 * Connects Unity's MonoBehaviour lifecycle to a pooled component block and a node tree. Awake
 * takes a block from RGUIPools and loads it by dataId. Enable, disable and destroy set
 * activeState, forward to the block, then report the node to RGUINodeTree, and destroy also
 * returns the block to the pool. Layout, render and component lookups go to the block.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SrpEngine.WebGL
{
    public class RGUIEntity : MonoBehaviour
    {
        /// <summary>
        /// Handed to ReadInPool on the component block during Awake.
        /// </summary>
        public int dataId;

        public int linkId;

        /// <summary>
        /// Set only by OnAddToNodeTree; until then the lifecycle hooks pass whatever this holds to
        /// RGUINodeTree.
        /// </summary>
        private RGUINode node;

        private RGUIComBlock comBlock;

        private RGUICore.ActiveState activeState;

        /// <summary>
        /// The block is created here so it exists for OnEnable and later calls, and activeState
        /// already reads Awake while the block runs its own awake step.
        /// </summary>
        private void Awake()
        {
            activeState = RGUICore.ActiveState.Awake;
            comBlock = RGUIPools.GetComBlock();
            comBlock.ReadInPool(dataId);
            comBlock.OnEntityAwake();
        }

        private void OnEnable()
        {
            activeState = RGUICore.ActiveState.Enable;
            comBlock.OnEntityEnable();
            RGUINodeTree.OnEntityEnable(node);
        }

        private void OnDisable()
        {
            activeState = RGUICore.ActiveState.Disable;
            comBlock.OnEntityDisable();
            RGUINodeTree.OnEntityDisable(node);
        }

        /// <summary>
        /// The block gets its destroy call before RGUIPools takes it back, and the node tree is
        /// told last.
        /// </summary>
        private void OnDestroy()
        {
            activeState = RGUICore.ActiveState.Destroy;
            comBlock.OnEntityDestroy();
            RGUIPools.ReleaseComBlock(comBlock);
            RGUINodeTree.OnEntityDestroy(node);
        }

        protected virtual void OnTransformParentChanged()
        {
            RGUINodeTree.OnEntityTransformParentChanged(node);
        }

        protected virtual void OnRectTransformDimensionsChange()
        {
            RGUINodeTree.OnRectTransformDimensionsChange(node);
        }

        public void OnAddToNodeTree(RGUINode node)
        {
            this.node = node;
            comBlock.OnAddToNodeTree(node);
        }

        public void OnLayout()
        {
            comBlock.OnLayout();
        }

        public void OnRender()
        {
            comBlock.OnRender();
        }

        public RGUINode GetNode()
        {
            return node;
        }

        public RGUICore.ActiveState GetActive()
        {
            return activeState;
        }

        /// <summary>
        /// Returns null instead of calling into the block when no block is held.
        /// </summary>
        public RGUICom GetCom(RGUICore.ComType comType)
        {
            if (comBlock == null)
            {
                return null;
            }
            return comBlock.GetCom(comType);
        }

        public RGUIComBlock GetComBlock()
        {
            return comBlock;
        }

        public RGUICom TryGetLayoutCom()
        {
            if (comBlock == null)
            {
                return null;
            }
            return comBlock.TryGetLayoutCom();
        }
    }
}
