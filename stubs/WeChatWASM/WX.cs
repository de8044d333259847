// Stand-in for the WeChat mini-game SDK's WX entry class: the calls the game makes.
namespace WeChatWASM
{
    public static class WX
    {
        public static WXInnerAudioContext CreateInnerAudioContext()
        {
            return new WXInnerAudioContext();
        }
    }
}
