/*
 * Hit-tests a pointer position against a set of registered UI nodes and reports the hits as
 * EventSystems RaycastResult entries. Each instance adds itself to RaycasterManager when its
 * entity is enabled and removes itself when disabled. Nodes join or leave its set through
 * AddRaycastNode and RemoveRaycastNoede. Raycast maps the pointer to this camera's display and
 * drops points outside the viewport. It keeps the nodes whose rectangle contains the point and
 * sorts them by depth, then intersects a camera ray with each kept node's plane to build the
 * appended results. The ray comes from a static cache shared by all instances.
 */
using System;
using System.Collections.Generic;
using UnityEngine;



using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;






namespace SrpEngine.WebGL
{
    public class RGUIGraphicRaycaster : RGUICom,IRaycaster
    {


        /// <summary>
        /// Shared by every instance. ScreenPointToRay reuses the cached ray while the screen
        /// position, the camera and its view and projection stay the same.
        /// </summary>
        static Vector3 lastCalcEventPosition;
        static Ray lastScreenToPointRay;
        static Camera lastCalcCamera;
        static Matrix4x4 lastCalcCameraMatrix;


        /// <summary>
        /// Registration is paired with RemoveRaycasters in OnEntityDisable, so the manager holds
        /// this raycaster only between those two calls.
        /// </summary>
        public override void OnEntityEnable()
        {
            base.OnEntityEnable();

            RaycasterManager.AddRaycaster(this);
        }


        public override void OnEntityDisable()
        {
            base.OnEntityDisable();

            RaycasterManager.RemoveRaycasters(this);
        }


        /// <summary>
        /// A HashSet, so adding the same node twice keeps one entry. Its iteration order is
        /// unspecified, which is why Raycast sorts the hits by depth afterwards.
        /// </summary>
        private HashSet<RGUINode> raycastNodeSet = new HashSet<RGUINode>();

        public void AddRaycastNode(RGUINode node)
        {
            raycastNodeSet.Add(node);

        }

        /// <summary>
        /// Removing a node that is not in the set does nothing.
        /// </summary>
        public void RemoveRaycastNoede(RGUINode node)
        {
            raycastNodeSet.Remove(node);
        }


        /// <summary>
        /// Both priorities return int.MinValue, the lowest possible int.
        /// </summary>
        public int sortOrderPriority
        {
            get
            {
                return int.MinValue;
            }
        }

        public int renderOrderPriority
        {
            get
            {
                return int.MinValue;
            }
        }

        /// <summary>
        /// Read from the owning node's canvas on every access. Raycast reads targetDisplay from it
        /// before any null check, so the canvas needs a world camera whenever nodes are registered.
        /// </summary>
        public Camera eventCamera
        {
            get
            {
                return node.canvas.worldCamera;
            }
        }

        public BaseRaycaster rootRaycaster
        {
            get
            {
                return null;
            }
        }

        public bool IsActive()
        {
            return node.IsEnable();
        }

        /// <summary>
        /// Scratch list reused on every call. It is cleared before it is filled and again after the
        /// results are built, so no node references stay in it between calls.
        /// </summary>
        List<RGUINode> raycastResults = new List<RGUINode>();

        public void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            // Returns before the camera is touched, so an empty raycaster costs nothing.
            if (raycastNodeSet.Count <= 0)
            {
                return;
            }


            var eventCamera = this.eventCamera;

            var displayIndex = eventCamera.targetDisplay;

            // The z component carries the display index, which is compared against the camera's
            // target display below.
            var eventPosition = Display.RelativeMouseAt((Vector3)eventData.position);

            if (eventPosition != Vector3.zero)
            {
                // we dont really know in which display the event occured. We will process the event assuming it occured in our display.

                // Discard events that are not part of this display so the user does not interact with multiple displays at once.
                if ((int)eventPosition.z == displayIndex)
                {
                    // Convert to screen coordinates for this display.
                    eventPosition = new Vector3(eventPosition.x, eventPosition.y);
                }
                else
                {
                    // if we are here the event is meant for another display as eventPosition is not playing into
                    // this display (z normally is the display index.)
                    return;
                }
            }
            else
            {

                // A zero result from RelativeMouseAt means there is no display-relative position,
                // so the raw pointer position is used as is.
                eventPosition = new Vector3(eventData.position.x, eventData.position.y);
            }


            // Rejects points outside the camera's viewport rect. For example, with a camera rect
            // covering the left half of a 1920-wide screen, x = 1500 gives a viewport x of 1500 /
            // 960 ≈ 1.56, so the point is rejected.
            var viewport = eventCamera.ScreenToViewportPoint(eventPosition);
            if (viewport.x < 0f || viewport.x > 1f || viewport.y < 0f || viewport.y > 1f)
            {
                return;
            }


            // hitDistance is not lowered inside the loop, so every node the ray meets in front of
            // its origin is appended, not only the nearest one.
            float hitDistance = float.MaxValue;
            Ray ray = ScreenPointToRay(eventCamera, eventPosition);

            Ray rayToUse = ray;
            rayToUse = ray;





            raycastResults.Clear();
            // A node is a candidate only if it is enabled, its CanvasRenderer is not culled, and
            // its rect contains the point with zero padding.
            foreach(var n in raycastNodeSet)
            {
                if(n.IsEnable() && n.canvasRenderer.cull == false)
                {
                    if(RectTransformUtility.RectangleContainsScreenPoint(n.rectTransform,eventPosition, eventCamera,Vector4.zero) == true)
                    {
                        raycastResults.Add(n);
                    }
                }
            }

            // Orders the hits by descending depth, so depths 1, 5, 3 become 5, 3, 1. List.Sort is
            // not stable, so nodes of equal depth keep no fixed order.
            raycastResults.Sort(SortDepth);


            foreach(var n in raycastResults)
            {
                var hitTarget = n.entity.gameObject;


                // vec is the offset from the camera position to the near clip plane along the
                // camera's forward direction.
                var forwardDir = (this.eventCamera.transform.rotation * Vector3.forward);
                var vec = forwardDir * this.eventCamera.nearClipPlane;


                // Keeps a node only when the vector from that near-plane point to the node has a
                // non-negative component along the node's forward axis.
                if (Vector3.Dot((n.rectTransform.position - this.eventCamera.transform.position - vec), n.rectTransform.forward) >= 0f)
                {
                    float dist = 0.0f;
                    var t = hitTarget.transform;
                    var n2 = t.forward;
                    // Intersects the ray with the plane through the node's position, with the
                    // node's forward as the plane normal: dist = n·(p − o) / (n·d). For a plane at
                    // z = 10 with normal (0,0,1) and a ray from the origin along +z, dist is 10. A
                    // ray parallel to the plane divides by zero, and the resulting infinity fails
                    // the check below.
                    dist = Vector3.Dot(n2, t.position - rayToUse.origin) / Vector3.Dot(n2, rayToUse.direction);
                    // A negative distance means the plane lies behind the ray origin.
                    if(dist < 0.0f || dist >= hitDistance)
                    {
                        continue;
                    }

                    // index records this hit's position in the shared list, which may already hold
                    // hits from other raycasters. worldNormal points against the node's forward
                    // axis.
                    var castResult = new RaycastResult
                    {
                        gameObject = hitTarget,
                        module = this,
                        distance = dist,
                        screenPosition = eventPosition,
                        displayIndex = displayIndex,
                        index = resultAppendList.Count,
                        depth = n.depth,
                        sortingLayer = n.canvas.sortingLayerID,
                        sortingOrder = n.canvas.sortingOrder,
                        worldPosition = rayToUse.origin + rayToUse.direction * dist,
                        worldNormal = -n2
                    };

                    resultAppendList.Add(castResult);
                }

            }

            raycastResults.Clear();
        }

        /// <summary>
        /// Comparator for the depth sort: it returns −1 when x is deeper, so higher depth values
        /// come first.
        /// </summary>
        int SortDepth(RGUINode x, RGUINode y)
        {
            if (x.depth > y.depth)
                return -1;
            if (x.depth == y.depth)
                return 0;
            return 1;
        }

        /// <summary>
        /// Returns the cached ray when the screen position, the camera reference and the combined
        /// matrix all equal the stored values. Otherwise it recomputes the ray and stores all four
        /// values.
        /// </summary>
        static Ray ScreenPointToRay(Camera camera, Vector3 eventPosition)
        {
            // Projection times world-to-camera changes whenever the camera moves, rotates or
            // changes its projection, so any of these forces a new ray.
            var cameraMatrix = camera.projectionMatrix * camera.worldToCameraMatrix;
            if (lastCalcEventPosition == eventPosition && lastCalcCamera == camera && lastCalcCameraMatrix == cameraMatrix)
            {
                return lastScreenToPointRay;
            }
            lastCalcEventPosition = eventPosition;
            lastCalcCamera = camera;
            lastCalcCameraMatrix = cameraMatrix;
            lastScreenToPointRay = camera.ScreenPointToRay(eventPosition);

            return lastScreenToPointRay;
        }
    }
}
