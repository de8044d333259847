// Stands in for UnityEngine.CanvasGroup: the group alpha held plainly.
namespace UnityEngine
{
    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }
}
