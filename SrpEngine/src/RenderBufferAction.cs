using UnityEngine.Rendering;

namespace SrpEngine
{
    /// <summary>
    /// A buffer and how it is loaded and stored when bound.
    /// </summary>
    public struct RenderBufferAction
    {
        // Colour is written whole and stored; the old contents need not be loaded.
        public static readonly RenderBufferAction ColorOnlyStore = new RenderBufferAction(RenderBufferType.Color, RenderBufferActionType.DontCare_Store);

        public RenderBufferType type;
        public RenderBufferActionType action;

        public RenderBufferAction(RenderBufferType type, RenderBufferActionType action)
        {
            this.type = type;
            this.action = action;
        }

        public RenderBufferLoadAction loadAction
        {
            get { return action == RenderBufferActionType.Load_Store ? RenderBufferLoadAction.Load : RenderBufferLoadAction.DontCare; }
        }
    }
}
