/*
 * Queues whole-skin part swaps on ChangeSkin components and applies them from the per-frame Upate
 * call. Upate also optimizes the transform hierarchy of one registered ChangeSkinBone per call. A
 * pending swap is tracked in two places: a queue that fixes the order, and a dictionary keyed by
 * ChangeSkin that marks it as still live. Cancelling only drops the dictionary entry, and the
 * queue skips the item later. Requesters carry the wanted body, face and hair resource ids into
 * GameObjects, so a pooled object is reused only when its optimized bones match them.
 */
using System.Collections.Generic;
using SrpEngine.WebGL;
using UnityEngine;

public class ChangeSkinBones
{
    /// <summary>
    /// All three collections are emptied, so queued swaps and bones still waiting for optimization
    /// are discarded without being applied.
    /// </summary>
    public static void OnGameStop()
    {
        changeSkinBoneSet.Clear();
        changeSkinDic.Clear();
        waitChangeSkinQueue.Clear();
    }

    public static void Upate()
    {
        UpateOptimizeBone();
        UpdateChangeSkin();
    }

    /// <summary>
    /// Pooled to avoid allocations; the release callback runs Clear, so a reused object starts with
    /// zero ids and null references.
    /// </summary>
    private static ObjectPool<ChangeSkinBoneObjRequester> requesterItemPool =
        new ObjectPool<ChangeSkinBoneObjRequester>((l) => { l.Clear(); });

    private static ObjectPool<ChangeSkinItem> changeSkinItemPool =
        new ObjectPool<ChangeSkinItem>((l) => { l.Clear(); });

    public static int CreateInId(int bundleNameId, int assetNameId, System.Action<int, UnityEngine.GameObject> complete,
        WebGLLoadUtility.LoadPriority loadPriority, int bodyResId, int faceResId, int hairResId)
    {
        // The requester carries the wanted ids into GameObjects and returns itself to this pool in
        // its Dispose.
        var requester = requesterItemPool.Get();
        requester.bodyResId = bodyResId;
        requester.faceResId = faceResId;
        requester.hairResId = hairResId;
        return GameObjects.CreateInIdWithRequester(bundleNameId, assetNameId, true, complete, loadPriority, requester);
    }

    public static int CreateAndAttachInId(int bundleNameId, int assetNameId,
        System.Action<int, UnityEngine.GameObject> complete, WebGLLoadUtility.LoadPriority loadPriority, int bodyResId,
        int faceResId, int hairResId)
    {
        var requester = requesterItemPool.Get();
        requester.bodyResId = bodyResId;
        requester.faceResId = faceResId;
        requester.hairResId = hairResId;
        return GameObjects.CreateAndAttachInIdWithRequester(bundleNameId, assetNameId, true, complete, loadPriority,
            requester);
    }

    /// <summary>
    ///更换整个皮肤
    /// </summary>
    /// <param name="changeSkin"></param>
    /// <param name="bodyResId"></param>
    /// <param name="faceResId"></param>
    /// <param name="hairResId"></param>
    public static void ChangeSkinAllPartAsync(ChangeSkin changeSkin, ActorRender bodyPartAr, ActorRender facePartAr,
        ActorRender hairPartAr, int bodyResId,
        int faceResId,
        int hairResId)
    {
        if (null == changeSkin)
        {
            return;
        }

        // There is one item per ChangeSkin. A second call before the queue reaches it only
        // overwrites the targets below, so the latest ids win and the original queue position is
        // kept.
        if (!changeSkinDic.TryGetValue(changeSkin, out ChangeSkinItem item))
        {
            item = changeSkinItemPool.Get();
            item.state = ChangeSkinState.Waiting;
            item.changeSkin = changeSkin;
            waitChangeSkinQueue.Enqueue(item);
            changeSkinDic.Add(changeSkin, item);
        }

        item.bodyPartAr = bodyPartAr;
        item.facePartAr = facePartAr;
        item.hairPartAr = hairPartAr;
        item.bodyResId = bodyResId;
        item.faceResId = faceResId;
        item.hairResId = hairResId;
    }

    public static void CancelChangeSkinAllPart(ChangeSkin changeSkin)
    {
        if (!changeSkinDic.TryGetValue(changeSkin, out ChangeSkinItem item))
        {
            return;
        }

        // The item stays in the queue, and UpdateChangeSkin drops it when dequeued because of this
        // state. A later ChangeSkinAllPartAsync for the same ChangeSkin creates a fresh item,
        // since the key is gone.
        item.state = ChangeSkinState.Cancel;
        changeSkinDic.Remove(changeSkin);
    }

    private static void UpdateChangeSkin()
    {
        var count = 10;
        // Skipped items do not reduce count, so the loop dequeues past any number of cancelled or
        // stale entries. The return after a successful swap means at most one swap is applied per
        // call.
        while (waitChangeSkinQueue.Count > 0 && count > 0)
        {
            var item = waitChangeSkinQueue.Dequeue();
            if (item.state == ChangeSkinBones.ChangeSkinState.Cancel)
            {
                continue;
            }

            if (null == item.changeSkin)
            {
                continue;
            }

            if (!changeSkinDic.ContainsKey(item.changeSkin))
            {
                continue;
            }

            ChangeSkin changeSkin = item.changeSkin;
            var bodyResId = changeSkin.GetSkinBoneResId(ChangeSkin.SkinType.Body);
            var faceResId = changeSkin.GetSkinBoneResId(ChangeSkin.SkinType.Face);
            var hairResId = changeSkin.GetSkinBoneResId(ChangeSkin.SkinType.Hair);
            // consumeCount becomes 10 when the bones are already optimized and any requested id
            // differs from the current one, for example current body 5 and requested body 7.
            var consumeCount = 1;
            if (changeSkin.IsBoneBeOptimized())
            {
                if (bodyResId != item.bodyResId
                    || faceResId != item.faceResId
                    || hairResId != item.hairResId)
                {
                    consumeCount = 10;
                }
            }

            // All three parts are applied in one step. The item then leaves the dictionary and
            // goes back to the pool, where Clear resets it.
            changeSkin.ChangeBody(item.bodyPartAr, item.bodyResId);
            changeSkin.ChangeFace(item.facePartAr, item.faceResId);
            changeSkin.ChangeHair(item.hairPartAr, item.hairResId);
            item.state = ChangeSkinState.Succ;
            changeSkinDic.Remove(changeSkin);
            changeSkinItemPool.Release(item);
            count -= consumeCount;
            return;
        }
    }

    /// <summary>
    /// 骨头资源请求对象
    /// </summary>
    private class ChangeSkinBoneObjRequester : GameObjects.IRequester
    {
        public int bodyResId;
        public int faceResId;
        public int hairResId;
        public ChangeSkin changeSkin;

        public void Clear()
        {
            bodyResId = 0;
            faceResId = 0;
            hairResId = 0;
            changeSkin = null;
        }

        /// <summary>
        /// Records the ChangeSkin of a newly created object so later pool checks can compare its
        /// bone ids.
        /// </summary>
        public void OnCreate(GameObject gameObject)
        {
            changeSkin = gameObject.GetComponent<ChangeSkin>();
        }

        /// <summary>
        /// When a pooled object is handed to this requester, its ChangeSkin is taken over from the
        /// requester that held the object before.
        /// </summary>
        public void OnGetInPool(GameObjects.IRequester iOldRequester)
        {
            if (iOldRequester is ChangeSkinBoneObjRequester requester)
            {
                changeSkin = requester.changeSkin;
            }
        }

        public void Dispose()
        {
            requesterItemPool.Release(this);
        }

        /// <summary>
        /// Reuse is allowed when there is no ChangeSkin or its bones are not optimized. With
        /// optimized bones, all three ids must equal the other requester's: current body 3, face 4
        /// and hair 5 only match a request for 3, 4 and 5.
        /// </summary>
        public bool IsCanGetInObjPool(GameObjects.IRequester iRequester)
        {
            if (null == changeSkin)
            {
                return true;
            }

            if (!changeSkin.IsBoneBeOptimized())
            {
                return true;
            }

            if (iRequester is ChangeSkinBoneObjRequester requester &&
                changeSkin.GetSkinBoneResId(ChangeSkin.SkinType.Body) == requester.bodyResId &&
                changeSkin.GetSkinBoneResId(ChangeSkin.SkinType.Face) == requester.faceResId &&
                changeSkin.GetSkinBoneResId(ChangeSkin.SkinType.Hair) == requester.hairResId)
            {
                return true;
            }

            return false;
        }
    }

    private static HashSet<ChangeSkinBone> changeSkinBoneSet = new HashSet<ChangeSkinBone>();

    private static Dictionary<ChangeSkin, ChangeSkinItem> changeSkinDic = new Dictionary<ChangeSkin, ChangeSkinItem>();

    private enum ChangeSkinState
    {
        None,
        Waiting,
        Cancel,
        Succ,
    }

    private class ChangeSkinItem
    {
        public ChangeSkin changeSkin;
        public ActorRender bodyPartAr;
        public ActorRender facePartAr;
        public ActorRender hairPartAr;
        public int bodyResId;
        public int faceResId;
        public int hairResId;
        public ChangeSkinState state;

        public void Clear()
        {
            changeSkin = null;
            bodyPartAr = null;
            facePartAr = null;
            hairPartAr = null;
            bodyResId = 0;
            faceResId = 0;
            hairResId = 0;
            state = ChangeSkinState.None;
        }
    }

    private static Queue<ChangeSkinItem> waitChangeSkinQueue = new Queue<ChangeSkinItem>();

    /// <summary>
    /// A HashSet keeps one entry when the same bone is added twice.
    /// </summary>
    public static void AddChangeSkin(ChangeSkinBone changeSkinBone)
    {
        changeSkinBoneSet.Add(changeSkinBone);
    }

    public static void RemoveChangeSkin(ChangeSkinBone changeSkinBone)
    {
        changeSkinBoneSet.Remove(changeSkinBone);
    }

    private static void UpateOptimizeBone()
    {
        // Only the first element is handled each call. Removing it inside the foreach works
        // because break leaves before the enumerator advances. Null entries are removed without
        // optimization.
        foreach (var item in changeSkinBoneSet)
        {
            if (null != item)
            {
                item.OptimizeTransformHierarchy();
            }

            changeSkinBoneSet.Remove(item);
            break;
        }
    }
}
