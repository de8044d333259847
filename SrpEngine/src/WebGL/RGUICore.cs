/*
 * Holds static UI defaults and per-ComType lookup tables used across the WebGL UI code. Initialize
 * fills layoutGroupTpyes and meshModiferTypes and marks their entries in the bool tables, so
 * isLayoutGroupTypes and isMeshModiferTypes are all false until it runs; RGUIComBlock indexes both
 * tables by component type.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


namespace SrpEngine.WebGL
{
    public class RGUICore
    {
        public static int           pixelPixelsPerUnit = 100;
        // Unity层面设置的默认值
        public static Texture2D     defaultWhiteTexture = Texture2D.whiteTexture;
        public static Material      defaultMaterial     = Canvas.GetDefaultCanvasMaterial();//image rawimage text的material（Default UI Material）
        public static ComType[]     layoutGroupTpyes = new ComType[] { };
        /// <summary>
        /// Indexed by (int)ComType and sized to Max, so every real type is in range.
        /// </summary>
        public static bool[]        isLayoutGroupTypes = new bool[(byte)ComType.Max];
        public static ComType[]     meshModiferTypes = new ComType[] { ComType.Shadow };
        public static bool[]        isMeshModiferTypes = new bool[(byte)ComType.Max];//目前只有Shadow
        
        //------------------------------------------------------------
        //------------------------------------------------------------
        public enum ActiveState
        {
            None,
            Awake,
            Enable,
            Disable,
            Destroy
        };

        //组件类型
        public enum ComType
        {
            Image,
            RawImage,
            Text,
            RectMask2D,
            Mask,
            GridLayoutGroup,
            DirectionLayoutGroup,
            LayoutElement,
            Shadow,
            ScrollRect,
            GraphicRaycaster,
            /// <summary>
            /// Max counts the types and sizes every per-type array; a new type must go before it.
            /// </summary>
            Max
        };


        //----------------------------------------------------------------------------------------
        public static void Initialize()
        {
            layoutGroupTpyes = new[]{ ComType.GridLayoutGroup , ComType.DirectionLayoutGroup
                                    };
            meshModiferTypes = new[]{ComType.Shadow};
            
            // Entries are only ever set to true, so calling Initialize again leaves the tables as
            // they were.
            for (var i =  0; i < layoutGroupTpyes.Length; ++i)
                isLayoutGroupTypes[ (int)layoutGroupTpyes[i] ] = true;
            
            for (var i = 0; i < meshModiferTypes.Length; ++i)
                isMeshModiferTypes[(int)meshModiferTypes[i]] = true;
        }
    }
}
