using System;
using System.Collections.Generic;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Background loading of the newbie-stage bundles, one at a time at Steal priority, in list
    /// order up to the last entry the role's level reaches. The list is int32s: a count, then per
    /// entry the bundle name (a StringPool index), its kind (0 role asset, 1 monster, 2 UI), level,
    /// profession bits and sex bits. Role assets load only for the role's profession and sex; the
    /// level-0 entries of each kind load only while their switch is on.
    /// </summary>
    public class WebGLStealLoad
    {
        struct Item
        {
            public int bundleNameId;
            public int kind;
            public int level;
            public int profFlag;
            public int sexFlag;
        }

        public static int stealLoadIndex = 0;
        public static int targetLoadIndex = 0;

        static List<Item> items = new List<Item>();
        static bool isStealing;
        static bool isLoading;
        static bool isUseProfSexXinshou0Load;
        static bool isUseMonsterXinshou0Load;
        static bool isUseStealLoadUIXinshou0;

        public static void ReadDataInBuffer(byte[] buffer, int offset, int size)
        {
            items.Clear();
            var count = BitConverter.ToInt32(buffer, offset);
            var pos = offset + 4;
            for (int i = 0; i < count && pos + 20 <= offset + size; ++i, pos += 20)
            {
                items.Add(new Item
                {
                    bundleNameId = BitConverter.ToInt32(buffer, pos),
                    kind = BitConverter.ToInt32(buffer, pos + 4),
                    level = BitConverter.ToInt32(buffer, pos + 8),
                    profFlag = BitConverter.ToInt32(buffer, pos + 12),
                    sexFlag = BitConverter.ToInt32(buffer, pos + 16),
                });
            }
        }

        public static void Clear()
        {
            items.Clear();
            stealLoadIndex = 0;
            targetLoadIndex = 0;
            isStealing = false;
            isLoading = false;
        }

        public static void OnRoleLevelChange()
        {
            int index = 0;
            while (index < items.Count && items[index].level <= WebGLGameEngineEvent.roleLevel)
            {
                ++index;
            }
            targetLoadIndex = index;
        }

        public static void SetIsUseProfSexXinshou0Load(bool isUse)
        {
            isUseProfSexXinshou0Load = isUse;
        }

        public static void SetIsUseMonsterXinshou0Load(bool isUse)
        {
            isUseMonsterXinshou0Load = isUse;
        }

        public static void SetIsUseStealLoadUIXinshou0(bool isUse)
        {
            isUseStealLoadUIXinshou0 = isUse;
        }

        public static void StartSteal()
        {
            isStealing = true;
            OnRoleLevelChange();
        }

        public static void Update()
        {
            while (isStealing && !isLoading && stealLoadIndex < targetLoadIndex)
            {
                var item = items[stealLoadIndex++];
                if (!IsNeedLoad(item))
                {
                    continue;
                }

                isLoading = true;
                WebGLLoadUtility.LoadBundle(StringPool.GetString(item.bundleNameId), WebGLLoadUtility.LoadPriority.Steal,
                    (bundle, result) => isLoading = false);
            }
        }

        static bool IsNeedLoad(Item item)
        {
            if (item.level == 0)
            {
                if (item.kind == 0 && !isUseProfSexXinshou0Load) return false;
                if (item.kind == 1 && !isUseMonsterXinshou0Load) return false;
                if (item.kind == 2 && !isUseStealLoadUIXinshou0) return false;
            }

            return item.kind != 0
                || (((item.profFlag >> WebGLGameEngineEvent.roleProf) & 1) != 0 && ((item.sexFlag >> WebGLGameEngineEvent.roleSex) & 1) != 0);
        }
    }
}
