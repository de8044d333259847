using LuaInterface;
using UnityEngine;

/// <summary>
/// The program root on the scene's "GameRoot" object: holds the Lua state.
/// </summary>
public class GameRoot : MonoBehaviour
{
    public static GameRoot Instance { get; private set; }

    public LuaState LuaState { get; private set; }

    void Awake()
    {
        Instance = this;
        LuaState = new LuaState();
    }

    public void Collectgarbage()
    {
        if (null != LuaState)
            LuaState.Collect();
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
        if (null != LuaState)
        {
            LuaState.Dispose();
            LuaState = null;
        }
    }
}
