/*
 * Declares a sealed MonoBehaviour component that has no members of its own.
 */
using UnityEngine;

public sealed class AnimatorBoneOptimizer : MonoBehaviour
{
}
