/*
 * Recycles UI components, component blocks and meshes, using a separate stack for each kind.
 * Components get one pool for each ComType, built by Initialize with a factory chosen by type. Get
 * methods pop a released object or build a new one when the stack is empty, and Release methods
 * reset the object before pushing it. Initialize must run before GetCom or ReleaseCom, since
 * comPools is only created there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace SrpEngine.WebGL
{
    public class RGUIPools
    {
        /// <summary>
        /// Casts the enum to an index into comPools; the type must be below ComType.Max.
        /// </summary>
        public static RGUICom GetCom(RGUICore.ComType comType)
        {
            return comPools[(int)comType].GetCom();
        }
        public static void ReleaseCom(RGUICore.ComType comType, RGUICom com)
        {
            comPools[(int)comType].ReleaseCom(com);
        }

        /// <summary>
        /// Pops a released block, or builds a new one when the stack is empty.
        /// </summary>
        public static RGUIComBlock GetComBlock()
        {
            if (blockPools.Count == 0)
            {
                return new RGUIComBlock();
            }
            return blockPools.Pop();
        }
        /// <summary>
        /// Resets the block before pushing it so the next caller gets it in a released state.
        /// Releasing the same block twice puts it on the stack twice.
        /// </summary>
        public static void ReleaseComBlock(RGUIComBlock block)
        {
            block.Release();
            blockPools.Push(block);
        }
        public static Mesh GetMesh()
        {
            if (meshPools.Count == 0)
            {
                return new Mesh();
            }
            return meshPools.Pop();
        }
        /// <summary>
        /// Clearing the mesh before pooling means a reused mesh starts with no vertices or indices.
        /// </summary>
        public static void ReleaseMesh(Mesh mesh)
        {
            mesh.Clear();
            meshPools.Push(mesh);
        }
        /// <summary>
        /// Holds the released components of one ComType and the factory that builds new ones when
        /// none are waiting.
        /// </summary>
        private class Pooltem
        {
            public RGUICore.ComType type;
            public CreateComAction createComAction;
            public RGUICom GetCom()
            {
                if (pool.Count == 0)
                {
                    return createComAction();
                }
                return pool.Pop();
            }
            public void ReleaseCom(RGUICom com)
            {
                // Release runs before the push, so every pooled component has already been reset.
                com.Release();
                pool.Push(com);
            }
            public Stack<RGUICom> pool = new Stack<RGUICom>();
        }

        public delegate RGUICom CreateComAction();
        /// <summary>
        /// Maps each ComType to its factory. A type without a case here is logged and gets a null
        /// factory.
        /// </summary>
        private static CreateComAction GetCreateComAction(RGUICore.ComType comType)
        {
            switch (comType)
            {
                case RGUICore.ComType.Image:
                    return CreateRImage;
                case RGUICore.ComType.RawImage:
                    return CreateRawImage;
                case RGUICore.ComType.Text:
                    return CreateText;
                case RGUICore.ComType.RectMask2D:
                    return CreateRectMask2D;
                case RGUICore.ComType.Mask:
                    return CreateMask;
                case RGUICore.ComType.GridLayoutGroup:
                    return CreateGridLayoutGroup;
                case RGUICore.ComType.DirectionLayoutGroup:
                    return CreateDirectionLayoutGroup;
                case RGUICore.ComType.LayoutElement:
                    return CreateLayoutElement;
                case RGUICore.ComType.Shadow:
                    return CreateShadow;
                case RGUICore.ComType.ScrollRect:
                    return CreateScrollRect;
                case RGUICore.ComType.GraphicRaycaster:
                    return CreateGraphicRaycaster;
                default:
                    Debug.LogErrorFormat("[RGUIPools] GetCreateComAction失败！未提供对应的实例化方法： {0}", comType);
                    break;
            }
            return null;
        }
        private static RGUICom CreateRImage()
        {
            return new RGUIImage();
        }
        private static RGUICom CreateRawImage()
        {
            return new RGUIRawImage();
        }
        private static RGUICom CreateText()
        {
            return new RGUIText();
        }
        private static RGUICom CreateMask()
        {
            return new RGUIMask();
        }
        private static RGUICom CreateRectMask2D()
        {
            return new RGUIRectMask2D();
        }
        private static RGUICom CreateGridLayoutGroup()
        {
            return new RGUIGridLayoutGroup();
        }

        private static RGUICom CreateDirectionLayoutGroup()
        {
            return new RGUIDirectionLayoutGroup();
        }

        private static RGUICom CreateLayoutElement()
        {
            return new RGUILayoutElement();
        }
        private static RGUICom CreateShadow()
        {
            return new RGUIShadow();
        }
        private static RGUICom CreateScrollRect()
        {
            return new RGUIScrollRect();
        }
        private static RGUICom CreateGraphicRaycaster()
        {
            return new RGUIGraphicRaycaster();
        }

        private static Stack<RGUIComBlock> blockPools = new Stack<RGUIComBlock>();
        private static Stack<Mesh> meshPools = new Stack<Mesh>();
        private static Pooltem[] comPools;
        public static void Initialize()
        {
            isInitialized = true;
            CreateComPools();
        }
        public static void OnGameStop()
        {
            isInitialized = false;
        }
        private static void CreateComPools()
        {
            // Creates one pool for each ComType value below Max, with the array index equal to the
            // enum value that GetCom casts.
            comPools = new Pooltem[(int)RGUICore.ComType.Max];
            for (int i = 0; i < comPools.Length; i++)
            {
                var comType = (RGUICore.ComType)i;
                var pool = new Pooltem()
                {
                    type = comType,
                    createComAction = GetCreateComAction(comType),
                };
                comPools[i] = pool;
            }
        }

        private static bool isInitialized = false;
    }
}
