namespace SrpEngine.WebGL
{
    public static class WebGLSharedBuffers
    {
        /// <summary>
        /// A byte block handed between C# and the page; bytes is exactly Length long.
        /// </summary>
        public class SharedBuffer
        {
            public byte[] bytes;
            public int Length;
        }

        // Readers take a string's end from bytes.Length, so the array is never larger than asked.
        public static SharedBuffer Allocate(int size, string tag)
        {
            return new SharedBuffer { bytes = new byte[size], Length = size };
        }
    }
}
