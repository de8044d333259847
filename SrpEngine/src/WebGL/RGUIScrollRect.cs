/*
 * Holds scroll settings copied from a serialized record and resolves the content node once the
 * tree is built. OnAddToNodeTree queues the lookup, which runs inside RGUINodeTree.CreateNodes
 * after every node's linkId is registered.
 */
using UnityEngine;

namespace SrpEngine.WebGL
{
    public class RGUIScrollRect : RGUICom
    {
        private RGUINode contentNode;
        private int contentLinkId;
        public enum MovementType
        {
            Unrestricted,
            Elastic,
            Clamped,
        }
        public bool horizontal;
        public bool vertical;
        public MovementType movementType;
        public float elasticity;
        public bool inertia;
        public float decelerationRate;
        public float scrollSensitivity;
        public override void ReadInPool(int index)
        {
            base.ReadInPool(index);
            var item = RGUIScrollRectDatas.GetItem(index);
            contentLinkId = item.contentLinkId;
            // A flag is true only for a stored 1; the movement byte is cast directly to
            // MovementType.
            horizontal = item.horizontal == 1;
            vertical = item.vertical == 1;
            movementType = (MovementType)item.movementType;
            elasticity = item.elasticity;
            inertia = item.inertia == 1;
            decelerationRate = item.decelerationRate;
            scrollSensitivity = item.scrollSensitivity;
        }

        public override void OnAddToNodeTree(RGUINode node)
        {
            base.OnAddToNodeTree(node);
            // The lookup is only resolved when this runs during CreateNodes, because the link
            // table is cleared as soon as the queued actions finish.
            RGUINodeTree.AddWaitLink(OnNodLink);
        }
        private void OnNodLink()
        {
            // Stays null when no node in the built tree carries contentLinkId.
            contentNode = RGUINodeTree.GetLinkEntityNode(contentLinkId);
        }

        public void GetInspectorInfo(out RGUINode contentNode, out bool horizontal, out bool vertical, out MovementType movementType, out float elasticity, out bool inertia, out float decelerationRate, out float scrollSensitivity)
        {
            contentNode = this.contentNode;
            horizontal = this.horizontal;
            vertical = this.vertical;
            movementType = this.movementType;
            elasticity = this.elasticity;
            inertia = this.inertia;
            decelerationRate = this.decelerationRate;
            scrollSensitivity = this.scrollSensitivity;
        }
    }
}
