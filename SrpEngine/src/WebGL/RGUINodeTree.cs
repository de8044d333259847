/*
 * Keeps a tree of nodes that mirrors a RectTransform hierarchy and drives a per-frame layout and
 * render pass over the nodes that changed. CreateNodes builds the tree from a GameObject, gives
 * every transform an RGUIEntity, and then runs the link actions that entities queued while the
 * tree was built. The entity callbacks below change node state or flags and call SetDirty. On each
 * Canvas.willRenderCanvases event, the queued nodes are sorted into per-depth buckets, laid out
 * deepest first, rendered shallowest first, and then the buckets are emptied. Initialize must run
 * before any of this, because it creates the root node and the buckets.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace SrpEngine.WebGL
{
    public class RGUINodeTree
    {
        private static bool isInitialized = false;
        /// <summary>
        /// Creates the shared root node that CreateNodes hangs every tree under, and one list per
        /// depth level for SetDirty and the frame pass to index. Subscribing to
        /// Canvas.willRenderCanvases is what makes OnWillRenderCanvases run once per canvas update.
        /// </summary>
        public static void Initialize()
        {
            isInitialized = true;
            Canvas.willRenderCanvases += OnWillRenderCanvases;
            RGUINode.rootNode = new RGUINode();
            dirtyDepthLists = new List<RGUINode>[MaxDepth];
            for (int i = 0; i < dirtyDepthLists.Length; i++)
            {
                dirtyDepthLists[i] = new List<RGUINode>();
            }
        }
        /// <summary>
        /// Unsubscribes and empties every queue and table. dirtyDepthLists becomes null, so
        /// Initialize must run again before any node is marked during a layout pass.
        /// </summary>
        public static void OnGameStop()
        {
            isInitialized = false;
            Canvas.willRenderCanvases -= OnWillRenderCanvases;
            dirtyList.Clear();
            dirtyDepthLists = null;
            linkEntityNodeDic.Clear();
            waitLinkActions.Clear();
            dirtyDepthCount = 0;
            transformNodeDic.Clear();
        }

        /// <summary>
        /// Clears the link tables first so that ids from an earlier build cannot resolve. It then
        /// builds the whole subtree under the root and runs the queued link actions while every new
        /// node's linkId is still registered.
        /// </summary>
        public static void CreateNodes(GameObject gameObject)
        {
            linkEntityNodeDic.Clear();
            waitLinkActions.Clear();
            CreateNode(gameObject.GetComponent<Transform>(), RGUINode.rootNode);
            LinkEntityNodes();
        }
        /// <summary>
        /// Builds the tree recursively. Each call takes a pooled node, attaches it under parent,
        /// builds its children, and returns it so the caller can chain it to its siblings. A node
        /// keeps its parent's canvas and canvasNode unless its own transform has a Canvas.
        /// Dictionary.Add throws if the same transform or linkId is registered twice.
        /// </summary>
        private static RGUINode CreateNode(Transform transform, RGUINode parent)
        {
            var node = nodePool.Get();
            // Depth must stay below MaxDepth (256) because SetDirty and CalcDirtyDepthLists use it
            // as an index into dirtyDepthLists.
            node.depth = parent.depth + 1;
            node.parent = parent;
            //这里只是把他设成父亲的头部节点，下面建立好了树结构以后，会继续处理
            if (parent.firstChild == null)
            {
                parent.firstChild = node;
            }
            node.rectTransform = transform as RectTransform;
            transformNodeDic.Add(node.rectTransform, node);
            node.canvasRenderer = transform.GetComponent<CanvasRenderer>();
            var canvas = transform.GetComponent<Canvas>();
            node.canvas = null != canvas ? canvas : parent.canvas;
            node.canvasNode = null != canvas ? node : parent.canvasNode;
            // An entity is added when none exists, so every node in the tree has one for OnLayout
            // and OnRender to be called on.
            node.entity = transform.GetComponent<RGUIEntity>();
            if (null == node.entity)
            {
                node.entity = transform.gameObject.AddComponent<RGUIEntity>();
            }
            node.entity.OnAddToNodeTree(node);
            node.activeState = node.entity.GetActive();
            linkEntityNodeDic.Add(node.entity.linkId, node);

            // Children are created in transform order, and each one is chained to the one before
            // it. For children A, B and C this gives A.next=B, B.prev=A, B.next=C and C.prev=B,
            // and lastChild ends as C, or null when there are none.
            RGUINode prevBrother = null;
            for (int i = 0; i < transform.childCount; i++)
            {
                var childNode = CreateNode(transform.GetChild(i), node);
                childNode.prevBrother = prevBrother;
                if (null != prevBrother)
                {
                    prevBrother.nextBrother = childNode;
                }
                prevBrother = childNode;
            }
            //这里只是把他设成父亲的尾部节点，下面建立好了树结构以后，会继续处理
            node.lastChild = prevBrother;

            // Runs after the children are built, so outside a frame pass the children enter
            // dirtyList before their parent; the later sort by depth removes that order.
            SetDirty(node);
            return node;
        }

        /// <summary>
        /// Runs the actions in the order they were queued. Clearing linkEntityNodeDic afterwards
        /// means GetLinkEntityNode returns null once CreateNodes has finished.
        /// </summary>
        private static void LinkEntityNodes()
        {
            foreach (var action in waitLinkActions)
            {
                action.Invoke();
            }
            waitLinkActions.Clear();
            linkEntityNodeDic.Clear();
        }

        public static void AddWaitLink(System.Action linkAction)
        {
            waitLinkActions.Add(linkAction);
        }
        /// <summary>
        /// Returns null for an id not registered by the current CreateNodes call.
        /// </summary>
        public static RGUINode GetLinkEntityNode(int linkId)
        {
            if (!linkEntityNodeDic.TryGetValue(linkId, out var node))
            {
                return null;
            }
            return node;
        }

        /// <summary>
        /// Records the new state, sets the AE bit and queues the node. OnEntityDisable below does
        /// the same with the Disable state.
        /// </summary>
        public static void OnEntityEnable(RGUINode node)
        {
            if (null == node)
                return;
            node.activeState = RGUICore.ActiveState.Enable;
            node.flag |= (byte)Flag.AE;
            SetDirty(node);
        }
        public static void OnEntityDisable(RGUINode node)
        {
            if (null == node)
                return;
            node.activeState = RGUICore.ActiveState.Disable;
            node.flag |= (byte)Flag.AE;
            SetDirty(node);
        }
        /// <summary>
        /// Unlinks the node from its parent's child chain and hands it back to the pool; the links
        /// to its own children are not changed here. Destroy is the state that CalcDirtyDepthLists
        /// skips when it meets a queued node.
        /// </summary>
        public static void OnEntityDestroy(RGUINode node)
        {
            if (null == node)
                return;
            node.activeState = RGUICore.ActiveState.Destroy;
            //从树中移除节点
            var parent = node.parent;
            // When the node is the first or last child, those slots move to its neighbour.
            if (parent.firstChild == node)
            {
                parent.firstChild = node.nextBrother;
            }
            if (parent.lastChild == node)
            {
                parent.lastChild = node.prevBrother;
            }
            if (null != node.prevBrother)
            {
                node.prevBrother.nextBrother = node.nextBrother;
            }
            if (null != node.nextBrother)
            {
                node.nextBrother.prevBrother = node.prevBrother;
            }
            // Once removed, GetNodeInTransform and the parent lookup in
            // OnEntityTransformParentChanged no longer find this node.
            transformNodeDic.Remove(node.rectTransform);

            nodePool.Release(node);
        }
        /// <summary>
        /// Finds the node for the transform's new parent and either moves the node under it
        /// (setting TP) or, when the parent is unchanged, brings the node's inherited canvas up to
        /// date. In both cases it sets TF and requeues the node.
        /// </summary>
        public static void OnEntityTransformParentChanged(RGUINode node)
        {
            if (null == node)
                return;
            node.flag |= (byte)Flag.TF;
            var parentTransform = node.rectTransform.parent;
            // A missing parent transform, or one that is not in the tree, maps to the root node.
            if (null == parentTransform || !transformNodeDic.TryGetValue(parentTransform, out var parentNode))
            {
                parentNode = RGUINode.rootNode;
            }
            if (parentTransform != node.parent.rectTransform)
            {
                node.ChangeParentNode(parentNode);
                node.flag |= (byte)Flag.TP;
            }
            // Descendants get this call too, after their parent, and follow its canvas here.
            else if ((null == node.canvas || node.canvas.transform != node.rectTransform) && node.canvasNode != parentNode.canvasNode)
            {
                node.canvas = parentNode.canvas;
                node.canvasNode = parentNode.canvasNode;
                node.flag |= (int)RGUINodeFlagType.DirtyCustomChannel;
            }
            // Depth is recomputed from the new parent; descendants get their own call and follow it.
            node.depth = parentNode.depth + 1;
            SetDirty(node);
        }

        /// <summary>
        /// Sets the WS bit and requeues the node when its rect size changes.
        /// </summary>
        public static void OnRectTransformDimensionsChange(RGUINode node)
        {
            if (null == node)
                return;
            node.flag |= (byte)Flag.WS;
            SetDirty(node);
        }

        /// <summary>
        /// The DT bit keeps a node from being queued twice until CalcDirtyDepthLists clears it.
        /// Where the node goes depends on updateState: when idle it goes to dirtyList, during
        /// Layouting straight into its depth bucket, and during CalcDepthing or Rendering only the
        /// bit is set and the node goes into no list.
        /// </summary>
        public static void SetDirty(RGUINode node)
        {
            if (null == node || 0 != (node.flag & (byte)Flag.DT))
                return;

            node.flag |= (byte)Flag.DT;
            if (updateState == UpdateState.Layouting)
            {
                dirtyDepthLists[node.depth].Add(node);
                // Keeps dirtyDepthCount one past the deepest bucket in use; a node at depth 5
                // raises it to 6.
                if (node.depth >= dirtyDepthCount)
                {
                    dirtyDepthCount = node.depth + 1;
                }
            }
            else if (updateState == UpdateState.None)
            {
                dirtyList.Add(node);
            }
        }
        public static RGUINode GetNodeInTransform(RectTransform rectTransform)
        {
            if (!transformNodeDic.TryGetValue(rectTransform, out var node))
            {
                return null;
            }
            return node;
        }

        /// <summary>
        /// The steps must run in this order: bucket, then lay out, then render. updateState tells
        /// SetDirty which queue, if any, is open at each step.
        /// </summary>
        private static void OnWillRenderCanvases()
        {
            updateState = UpdateState.CalcDepthing;
            CalcDirtyDepthLists();
            updateState = UpdateState.Layouting;
            RevertLayoutNodes();
            updateState = UpdateState.Rendering;
            RenderNodes();
            updateState = UpdateState.None;
            // Runs after rendering, so the buckets built this frame are empty before the next one.
            ClearDirtyDepthLists();
        }

        /// <summary>
        /// Moves dirtyList into the depth buckets. An empty dirtyList returns here without touching
        /// the buckets.
        /// </summary>
        private static void CalcDirtyDepthLists()
        {
            if (dirtyList.Count <= 0)
                return;
            ClearDirtyDepthLists();
            for (int i = 0; i < dirtyList.Count; i++)
            {
                var node = dirtyList[i];
                if (node.activeState == RGUICore.ActiveState.Destroy)
                    continue;
                // DT is cleared at this point, so a node marked again during Layouting is appended
                // to its bucket a second time.
                node.flag &= ~(int)Flag.DT;
                dirtyDepthLists[node.depth].Add(node);
                if (node.depth >= dirtyDepthCount)
                {
                    dirtyDepthCount = node.depth + 1;
                }
            }
            dirtyList.Clear();
        }
        private static void ClearDirtyDepthLists()
        {
            if (dirtyDepthCount <= 0)
                return;
            for (int i = 0; i < dirtyDepthCount; i++)
            {
                dirtyDepthLists[i].Clear();
            }
            dirtyDepthCount = 0;
        }
        private static void RevertLayoutNodes()
        {
            if (dirtyDepthCount <= 0)
                return;
            // Walks from the deepest bucket to the shallowest, so children are laid out before
            // their parents. nodeList.Count is read on every pass, so nodes added at the current
            // or a shallower depth are laid out in this pass; nodes added at a deeper index are
            // only reached by RenderNodes.
            for (int i = dirtyDepthCount - 1; i >= 0; i--)
            {
                var nodeList = dirtyDepthLists[i];
                for (int j = 0; j < nodeList.Count; j++)
                {
                    nodeList[j].entity.OnLayout();
                }
            }
        }
        /// <summary>
        /// Renders from the shallowest bucket down, so parents render before their children, and
        /// clears the RenderClearFlags bits on each rendered node.
        /// </summary>
        public static void RenderNodes()
        {
            if (dirtyDepthCount <= 0)
                return;
            for (int i = 0; i < dirtyDepthCount; i++)
            {
                var nodeList = dirtyDepthLists[i];
                for (int j = 0; j < nodeList.Count; j++)
                {
                    var node = nodeList[j];
                    node.entity.OnRender();
                    node.flag &= ~RenderClearFlags;
                }
            }
        }

        enum UpdateState
        {
            None,
            CalcDepthing,//此时禁止 往dirtyDepthLists里塞node
            Layouting,//此时允许 往dirtyDepthLists里塞node
            Rendering,//此时禁止 在这个过程中去Layout
        }
        private static UpdateState updateState = UpdateState.None;

        /// <summary>
        /// Supplies nodes to CreateNode and takes them back from OnEntityDestroy.
        /// </summary>
        private static ObjectPool<RGUINode> nodePool = new ObjectPool<RGUINode>(l => l.Clear());
        /// <summary>
        /// Maps each transform to its node. It is used to find parents on reparenting and to answer
        /// GetNodeInTransform.
        /// </summary>
        private static Dictionary<Transform, RGUINode> transformNodeDic = new Dictionary<Transform, RGUINode>();

        /// <summary>
        /// Holds the nodes marked between frames until CalcDirtyDepthLists sorts them.
        /// </summary>
        private static List<RGUINode> dirtyList = new List<RGUINode>();
        /// <summary>
        /// One list per depth, indexed by node depth; only indices below dirtyDepthCount hold
        /// entries.
        /// </summary>
        private static List<RGUINode>[] dirtyDepthLists;
        /// <summary>
        /// Filled only while CreateNodes runs, so that queued link actions can resolve linkIds.
        /// </summary>
        private static Dictionary<int, RGUINode> linkEntityNodeDic = new Dictionary<int, RGUINode>();

        private static List<Action> waitLinkActions = new List<Action>();
        /// <summary>
        /// One past the deepest bucket filled this frame; the clear, layout and render loops stop
        /// here.
        /// </summary>
        private static int dirtyDepthCount = 0;
        private const int MaxDepth = 256;
        private const byte RenderClearFlags = 0x2F;
    }
}
