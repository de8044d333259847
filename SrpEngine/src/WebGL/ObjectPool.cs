/*
 * Reuses objects in last-in, first-out order: Get pops the most recently released one or builds a
 * new T when none is stored, and Release runs the optional reset callback before pushing the
 * object.
 */
using System;
using System.Collections.Generic;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Stack pool; onRelease resets an object before it goes back.
    /// </summary>
    public class ObjectPool<T> where T : new()
    {
        private readonly Stack<T> stack = new Stack<T>();
        private readonly Action<T> onRelease;

        public ObjectPool(Action<T> onRelease)
        {
            this.onRelease = onRelease;
        }

        public T Get()
        {
            return stack.Count == 0 ? new T() : stack.Pop();
        }

        public void Release(T element)
        {
            if (onRelease != null)
                onRelease(element);
            stack.Push(element);
        }
    }
}
