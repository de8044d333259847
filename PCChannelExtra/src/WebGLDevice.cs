using LuaInterface;
using SrpEngine.WebGL;
using UnityEngine;

public partial class WebGLDevice
{
    /// <summary>
    /// Holds the host tag set by Initialize or by a script through the wrapper's setter. Every Is*
    /// check compares against it by exact, case-sensitive string equality, so a tag that
    /// matches none of them makes all of them return false.
    /// </summary>
    public static string platform;

    /// <summary>
    /// Exposed to scripts as a read/write field; ByteGameShowWithDict invokes it.
    /// </summary>
    public static System.Action FromByteGameShowWithDict;
}
