// Stand-in for the HuaWei quick-game runtime SDK's system info result type.
namespace CRWASM
{
    public class RTSafeArea
    {
        public int top;
        public int bottom;
        public int right;
        public int width;
    }

    public class RTSystemInfo
    {
        public RTSafeArea safeArea;
        public int screenWidth;
        public int screenHeight;
    }
}
