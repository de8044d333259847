// Stand-in for the WeChat mini-game SDK's DeviceInfo result type.
namespace WeChatWASM
{
    public class DeviceInfo
    {
        public string abi;
        public string deviceAbi;
        public int benchmarkLevel;
        public string brand;
        public string model;
        public string platform;
        public string system;
        public string cpuType;
        public int memorySize;
    }
}
