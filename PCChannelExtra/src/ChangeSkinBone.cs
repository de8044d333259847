/*
 * Tracks which resource each of the three skin slots holds and moves the model through waiting,
 * optimizing and optimized states once every slot has a positive id. After a one-second wait in
 * Update it registers with ChangeSkinBones, and OptimizeTransformHierarchy collapses the hierarchy
 * only in the optimizing state. Changing a slot to a different id while optimized restores the
 * hierarchy and resets the state to None. Disabling or destroying while optimizing withdraws the
 * registration.
 */
using System.Collections.Generic;
using SrpEngine.Modules;
using UnityEngine;

public class ChangeSkinBone {
    private enum State {
        None,
        WaitOptimize,
        Optimizing,
        Optimized
    }

    private GameObject gameObject;
    private string[] exposedTransforms;
    private State state = State.None;
    /// <summary>
    /// Frame time after which Update may register; CheckNeedOptimize sets it one second ahead.
    /// </summary>
    private float nextOptimzeTime = 0;
    /// <summary>
    /// Indexed by SkinType value; 0 means no id has been recorded for the slot.
    /// </summary>
    private int[] resIds;

    public ChangeSkinBone(GameObject gameObject, string[] exposedTransforms) {
        this.gameObject = gameObject;
        this.exposedTransforms = exposedTransforms;
        resIds = new int[3];
    }

    public int GetSkinResId(ChangeSkin.SkinType skinType) {
        return resIds[(int) skinType];
    }

    public bool IsBoneBeOptimized() {
        return state == State.Optimized;
    }

    public void OnChangeSkinStart(ChangeSkin.SkinType skinType, int resId) {
        // Setting the same id again keeps an optimized hierarchy; a different id undoes the
        // optimization first.
        if (resIds[(int) skinType] != resId && state == State.Optimized) {
            DeoptimizeTransformHierarchy();
        }

        resIds[(int) skinType] = resId;
    }

    public void OnChangeSkinEnd(ChangeSkin.SkinType skinType) {
        CheckNeedOptimize();
    }

    /// <summary>
    /// Acts only from None, e.g. ids {5, 0, 7} leave the state at None, while {5, 3, 7} start the
    /// one-second wait.
    /// </summary>
    private void CheckNeedOptimize() {
        if (state == State.None) {
            bool needOptimize = true;

            for (int i = 0; i < resIds.Length; i++) {
                if (resIds[i] <= 0) {
                    needOptimize = false;

                    break;
                }
            }

            if (needOptimize) {
                state = State.WaitOptimize;
                nextOptimzeTime = SRPTime.GetFrameTime() + 1f;
            }
        }
    }

    /// <summary>
    /// Only the Optimizing state is registered with ChangeSkinBones, so only that state needs
    /// removal.
    /// </summary>
    public void OnDestroy() {
        if (state == State.Optimizing) {
            state = State.None;
            ChangeSkinBones.RemoveChangeSkin(this);
        }
    }

    /// <summary>
    /// Lets a model that OnDisable dropped from Optimizing start a fresh wait.
    /// </summary>
    public void OnEnable() {
        CheckNeedOptimize();
    }

    public void OnDisable() {
        if (state == State.Optimizing) {
            state = State.None;
            ChangeSkinBones.RemoveChangeSkin(this);
        }
    }

    public void Update() {
        if (state == State.WaitOptimize) {
            if (SRPTime.GetFrameTime() > nextOptimzeTime) {
                state = State.Optimizing;
                ChangeSkinBones.AddChangeSkin(this);
            }
        }
    }

    /// <summary>
    /// SRPEffect transforms below the root are detached with their world pose kept, so the
    /// optimization does not touch them, and then reattached. A parent destroyed by the
    /// optimization compares equal to null, so its effect goes under the root.
    /// </summary>
    public void OptimizeTransformHierarchy() {
        if (state == State.Optimizing) {
            // 获取下面挂的特效节点，避免优化一起使用的时候卡顿问题
            List<SRPEffect> effects = ListPool<SRPEffect>.Get();
            gameObject.transform.GetComponentsInChildren(true, effects);
            List<Transform> allChildTF = ListPool<Transform>.Get();
            List<Transform> allParentTF = ListPool<Transform>.Get();

            for (int i = 0; i < effects.Count; i++) {
                Transform effectTF = effects[i].transform;

                if (effectTF != gameObject.transform) {
                    allChildTF.Add(effectTF.transform);
                    allParentTF.Add(effectTF.parent);
                    effectTF.SetParent(null, true);
                }
            }

            // 骨骼优化
            state = State.Optimized;

            UnityEngine.AnimatorUtility.OptimizeTransformHierarchy(gameObject, exposedTransforms);

            for (int i = 0; i < allChildTF.Count; i++) {
                Transform returnParentTF = null != allParentTF[i] ? allParentTF[i] : gameObject.transform;
                allChildTF[i].SetParent(returnParentTF, true);
            }

            ListPool<SRPEffect>.Release(effects);
            ListPool<Transform>.Release(allChildTF);
            ListPool<Transform>.Release(allParentTF);
        }
    }

    /// <summary>
    /// Unity restores the full transform hierarchy, and the state goes back to None so
    /// CheckNeedOptimize can start again.
    /// </summary>
    public void DeoptimizeTransformHierarchy() {
        if (state == State.Optimized) {
            state = State.None;
            UnityEngine.AnimatorUtility.DeoptimizeTransformHierarchy(gameObject);
        }
    }

    /// <summary>
    /// Runs count optimize and deoptimize pairs without touching state, which leaves the hierarchy
    /// deoptimized.
    /// </summary>
    public void DebugOptimize(int count) {
        Debug.LogErrorFormat("DebugOptimize#####{0}", count);

        for (int i = 0; i < count; i++) {
            UnityEngine.AnimatorUtility.OptimizeTransformHierarchy(gameObject, exposedTransforms);
            UnityEngine.AnimatorUtility.DeoptimizeTransformHierarchy(gameObject);
        }
    }
}
