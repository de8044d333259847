using UnityEngine;

namespace SrpEngine
{
    public static class UnityObjectUtility
    {
        /// <summary>
        /// Destroys every child of the object, keeping the object itself.
        /// </summary>
        public static void RemoveAllChild(GameObject gameObject)
        {
            var transform = gameObject.transform;
            for (int i = transform.childCount - 1; i >= 0; --i)
            {
                Object.Destroy(transform.GetChild(i).gameObject);
            }
        }
    }
}
