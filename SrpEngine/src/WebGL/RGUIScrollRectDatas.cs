using System;
using UnityEngine;
namespace SrpEngine.WebGL
{
    public class RGUIScrollRectDatas
    {
        /// <summary>
        /// Reads count 18-byte records from offset: Int16 link id, three bytes, a float, one byte,
        /// then two floats.
        /// </summary>
        public static void ReadBuffer(int count, byte[] buffer, int offset)
        {
            int readIndex = offset;
            datas = new RGUIScrollRectItem[count];
            for (int i = 0; i < count; i++)
            {
                RGUIScrollRectItem rguiScrollRect;
                // The content link id is stored in 16 bits, so only ids within the Int16 range can
                // be stored.
                rguiScrollRect.contentLinkId = BitConverter.ToInt16(buffer, readIndex); readIndex += 2;
                rguiScrollRect.horizontal = buffer[readIndex]; readIndex++;
                rguiScrollRect.vertical = buffer[readIndex]; readIndex++;
                rguiScrollRect.movementType = buffer[readIndex]; readIndex++;
                rguiScrollRect.elasticity = BitConverter.ToSingle(buffer, readIndex); readIndex += 4;
                rguiScrollRect.inertia = buffer[readIndex]; readIndex++;
                rguiScrollRect.decelerationRate = BitConverter.ToSingle(buffer, readIndex); readIndex += 4;
                rguiScrollRect.scrollSensitivity = BitConverter.ToSingle(buffer, readIndex); readIndex += 4;
                datas[i] = rguiScrollRect;
            }
            Debug.LogErrorFormat("[RGUIScrollRectDatas] ReadBuffer，{0},  个数：{1}", offset, count);
        }

        public static RGUIScrollRectItem GetItem(int index)
        {
            return datas[index];
        }

        /// <summary>
        /// Packed scroll settings; byte fields hold 1 for true.
        /// </summary>
        public struct RGUIScrollRectItem
        {
            public short contentLinkId;
            /// <summary>
            /// True if horizontal scrolling is enabled.
            /// </summary>
            public byte horizontal;
            /// <summary>
            /// True if vertical scrolling is enabled.
            /// </summary>
            public byte vertical;
            /// <summary>
            /// The behavior to use when the content moves beyond the scroll rect.
            /// </summary>
            public byte movementType;
            /// <summary>
            /// Amount of spring-back used with the elastic movement type.
            /// </summary>
            public float elasticity;
            /// <summary>
            /// Should movement inertia be enabled?
            /// </summary>
            public byte inertia;
            /// <summary>
            /// The rate at which the content will decelerate.
            /// </summary>
            public float decelerationRate;
            /// <summary>
            /// The sensitivity to scroll wheel and track pad scroll events.
            /// </summary>
            public float scrollSensitivity;
        }

        private static RGUIScrollRectItem[] datas;
    }
}
