// Stands in for UnityEngine.UI.UIData (forked UGUI): the data object a mesh effect carries; nothing reads into it.
namespace UnityEngine.UI
{
    public class UIData
    {
    }
}
