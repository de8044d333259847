namespace SrpEngine.WebGL
{
    /// <summary>
    /// The device's memory tier and the thresholds (MB) that the tiers are judged by.
    /// </summary>
    public class WebGLMemory
    {
        public enum MemoryTag
        {
            GcActor,
            GcMet,
        }

        public enum MemoryCapacity
        {
            Low,
            Medium,
            High,
        }

        public static MemoryCapacity memoryCapacity = MemoryCapacity.High;

        static int[] memoryThresholds = new int[4];

        public static void SetMemoryThreshold(int threshold0, int threshold1, int threshold2, int threshold3)
        {
            memoryThresholds[0] = threshold0;
            memoryThresholds[1] = threshold1;
            memoryThresholds[2] = threshold2;
            memoryThresholds[3] = threshold3;
        }
    }
}
