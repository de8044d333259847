/*
 * Tracks registered actor renderers and picks a mesh LOD level for enabled ones from their
 * estimated screen size. Enabling an actor queues it once in a culling linked list. Disabling or
 * destroying it only changes its state, and UpdateCulling removes such entries when it reaches
 * them. UpdateCulling walks the list round-robin with an iterator that persists between calls and
 * with a work budget per call, so a long list is spread over several Update calls. Update does
 * nothing until Initialize runs, and OnGameStop clears all actors and the iterator.
 */
using System.Collections.Generic;
using UnityEngine;
using SrpEngine.Culling;

namespace SrpEngine.WebGL
{
    public class WebGLActors
    {
        /// <summary>
        /// Holds the culling state for one renderer: its cached attachments and bound extents, its
        /// lifecycle state and the LOD settings from SetIsUseLODCulling.
        /// </summary>
        private class Actor
        {
            IActorRender actorRender;
            MeshAttach meshAttach;
            MaterialAttach materialAttach;

            Vector3 boundExtents;
            ActiveState activeState;

            /// <summary>
            /// 是否已加入到culling链表中
            /// </summary>
            public bool isInCullingLinkList;

            bool isUseCulling;
            int lodLevelBias;
            Vector3 oldWScale;
            bool boundsDirty;
            /// <summary>
            /// Cleared at construction when either attachment is missing or the extents are zero;
            /// CalcCulling then always returns 0 for this actor.
            /// </summary>
            bool isVaildCulling = true;

            enum ActiveState
            {
                None,
                Enable,
                Disable,
                Destroy
            }

            /// <summary>
            /// Minimum screen sizes for LOD 0, 1 and 2. The last entry is 0, so level 2 catches
            /// every size above the off-screen cutoff.
            /// </summary>
            static float[] lodScreenSizes = new float[] { 0.3f, 0.15f, 0f };
            static float forceRenderingOffScreenSize = 0.04f;

            public Actor(IActorRender actorRender)
            {
                this.actorRender = actorRender;
                actorRender.GetAttach(out this.meshAttach, out this.materialAttach);
                boundExtents = actorRender.GetBoundExtents();

                activeState = ActiveState.None;

                if (null == meshAttach || null == materialAttach || boundExtents.sqrMagnitude <= 0)
                {
                    isVaildCulling = false;
                }
            }

            /// <summary>
            /// Does nothing when neither setting changed; otherwise re-evaluates at once instead of
            /// waiting for the round-robin.
            /// </summary>
            public void SetIsUseLODCulling(bool useCulling, int lodLevelBias)
            {
                if (this.isUseCulling == useCulling && this.lodLevelBias == lodLevelBias)
                {
                    return;
                }

                this.isUseCulling = useCulling;
                this.lodLevelBias = lodLevelBias;
                CalcCulling();
            }

            public void OnEnable()
            {
                activeState = ActiveState.Enable;
            }

            public void OnDisable()
            {
                activeState = ActiveState.Disable;
            }

            public void OnDestroy()
            {
                activeState = ActiveState.Destroy;
            }

            public bool IsEnable()
            {
                return activeState == ActiveState.Enable;
            }

            public void SetBoundsDirty()
            {
                boundsDirty = true;
            }

            /// <summary>
            /// Returns the cost charged against UpdateCulling's budget: 0 when the actor is skipped
            /// (culling off, invalid or not enabled), 1 when its GameObject is gone, and 2 when a
            /// LOD level was chosen.
            /// </summary>
            public int CalcCulling()
            {
                if (isUseCulling == false || isVaildCulling == false || activeState != ActiveState.Enable)
                {
                    return 0;
                }

                var go = actorRender.GetGameObject();
                if (null == go)
                {
                    return 1;
                }

                // Extents are fetched again when they are flagged dirty or when the world scale
                // has changed. oldWScale starts at zero, so the first evaluation with a nonzero
                // scale always fetches them.
                var ifCalcExtents = boundsDirty;
                var ws = go.transform.lossyScale;
                if (oldWScale != ws)
                {
                    oldWScale = ws;
                    ifCalcExtents = true;
                }

                if (ifCalcExtents)
                {
                    boundExtents = actorRender.GetBoundExtents();
                    boundsDirty = false;
                }

                var camPos = Cameras.mainCameraPosition;
                var camFov = Cameras.mainCameraFOV;
                var pos = go.transform.position;
                var size = CPUCullingUtility.CalcEvaluteSize(camPos, camFov, pos, boundExtents);
                // Below the cutoff, the level requested is lodScreenSizes.Length, which is 3 and
                // one past the last regular level.
                if (size <= forceRenderingOffScreenSize)
                {
                    TryUseLodLevel(lodScreenSizes.Length);
                    return 2;
                }

                // The first threshold the size reaches wins. Example: size 0.5 gives 0, 0.2 gives
                // 1 and 0.1 gives 2. A bias of 1 turns 0.2 into 2, and 0.5 with a bias of 5 is
                // clamped to 2.
                int lodLevel = 0;
                for (int i = 0; i < lodScreenSizes.Length; i++)
                {
                    if (size >= lodScreenSizes[i])
                    {
                        lodLevel = i;
                        break;
                    }
                }

                lodLevel = lodLevel + lodLevelBias;
                if (lodLevel >= lodScreenSizes.Length)
                {
                    lodLevel = lodScreenSizes.Length - 1;
                }

                TryUseLodLevel(lodLevel);
                return 2;
            }

            /// <summary>
            /// Calls into the mesh attachment only when the level differs from the one already in
            /// use.
            /// </summary>
            void TryUseLodLevel(int lodLevel)
            {
                if (null == meshAttach)
                {
                    return;
                }

                if (meshAttach.GetUseLodLevel() != lodLevel)
                {
                    meshAttach.TryDynamicEnable(lodLevel);
                }
            }
        }

        static Dictionary<IActorRender, Actor> actorDic = new Dictionary<IActorRender, Actor>();

        public static bool isInitialized;
        static LinkedList<Actor> cullingActorList = new LinkedList<Actor>();
        /// <summary>
        /// Kept between Update calls so each call resumes where the previous one stopped; null
        /// means start again from the head.
        /// </summary>
        static LinkedListNode<Actor> cullingActorIter;
        public static void Initialize()
        {
            if (isInitialized) return;
            isInitialized = true;
        }

        public static void OnGameStop()
        {
            if (!isInitialized)
            {
                return;
            }

            isInitialized = false;
            actorDic.Clear();
            cullingActorList.Clear();
            cullingActorIter = null;
        }

        public static void Update()
        {
            if (!isInitialized)
            {
                return;
            }

            UpdateCulling();
        }

        public static void AddActor(IActorRender actorRender)
        {
            var actor = new Actor(actorRender);
            // Dictionary.Add throws if the same renderer is added twice.
            actorDic.Add(actorRender, actor);
        }

        public static void RemoveActor(IActorRender actorRender)
        {
            actorDic.Remove(actorRender);
        }

        public static void SetBoundsDirty(IActorRender actorRender)
        {
            Actor actor;
            if (!actorDic.TryGetValue(actorRender, out actor))
            {
                return;
            }

            actor.SetBoundsDirty();
        }

        public static void SetIsUseLODCulling(IActorRender actorRender, bool useCulling, int lodLevelBias)
        {
            Actor actor;
            if (!actorDic.TryGetValue(actorRender, out actor))
            {
                return;
            }

            actor.SetIsUseLODCulling(useCulling, lodLevelBias);
        }

        public static void OnEnable(IActorRender actorRender)
        {
            // Profiling is notified even for renderers that were never added here.
            WebGLProfiles.OnActorEnable(actorRender);
            Actor actor;
            if (!actorDic.TryGetValue(actorRender, out actor))
            {
                return;
            }

            actor.OnEnable();
            // The flag keeps repeated enable calls from queuing the same actor twice.
            if (!actor.isInCullingLinkList)
            {
                actor.isInCullingLinkList = true;
                cullingActorList.AddLast(actor);
            }
        }

        public static void OnDisable(IActorRender actorRender)
        {
            WebGLProfiles.OnActorDisable(actorRender);
            Actor actor;
            if (!actorDic.TryGetValue(actorRender, out actor))
            {
                return;
            }

            actor.OnDisable();
        }

        public static void OnDestroy(IActorRender actorRender)
        {
            WebGLProfiles.OnActorDestroy(actorRender);
            Actor actor;
            if (actorDic.TryGetValue(actorRender, out actor))
            {
                actor.OnDestroy();
            }
        }

        static void UpdateCulling()
        {
            // Allows about 50 evaluated actors per call at a cost of 2 each; skipped and removed
            // entries add nothing to the count.
            const int maxCheckCount = 100;
            int checkCount = 0;

            if (null == cullingActorIter)
            {
                cullingActorIter = cullingActorList.First;
            }

            while (cullingActorIter != null && checkCount < maxCheckCount)
            {
                var actor = cullingActorIter.Value;
                var remove = cullingActorIter;
                // The iterator moves on before the node is removed, so it never points at a
                // detached node.
                cullingActorIter = cullingActorIter.Next;
                if (!actor.IsEnable())
                {
                    actor.isInCullingLinkList = false;
                    cullingActorList.Remove(remove);
                }
                else
                {
                    checkCount += actor.CalcCulling();
                }
            }
        }
    }
}
