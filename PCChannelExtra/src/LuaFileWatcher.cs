/*
 * An empty MonoBehaviour; attaching it adds no behaviour.
 */
using UnityEngine;

public sealed class LuaFileWatcher : MonoBehaviour
{
}
