// Stand-in for the WebGL native-input package's WebGLInput component (an HTML input overlay for an InputField); no browser here.
namespace WebGLSupport
{
    public class WebGLInput : UnityEngine.MonoBehaviour
    {
    }
}
