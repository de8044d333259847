using System.Collections;
using UnityEngine;

namespace SrpEngine.Common
{
    /// <summary>
    /// Runs coroutines for objects that are not MonoBehaviours, on a hidden object of the scene
    /// that the frame loop updates. The object is made again if the scene lost it.
    /// </summary>
    public class SRPScheduler : MonoBehaviour
    {
        static SRPScheduler instance;

        public static SRPScheduler Instance
        {
            get
            {
                if (instance == null)
                {
                    var go = new GameObject("SRPScheduler");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<SRPScheduler>();
                }
                return instance;
            }
        }

        public Coroutine RunCoroutine(IEnumerator routine)
        {
            return StartCoroutine(routine);
        }
    }
}
