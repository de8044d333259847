/*
 * Starts the WebGL UI subsystems in order, core tables, then node tree, then component pools,
 * while OnGameStop resets only the node tree.
 */
using Nirvana;
using UnityEngine;

namespace SrpEngine.WebGL
{
    public class RGUIEngine
    {
        private static bool isInitialized;

        public static void Initialize()
        {
            isInitialized = true;
            RGUICore.Initialize();
            RGUINodeTree.Initialize();
            RGUIPools.Initialize();
        }

        public static void OnGameStop()
        {
            isInitialized = false;
            RGUINodeTree.OnGameStop();
        }
    }
}
