/*
 * Accumulates each command into szContent, newline-separated, after the initial "Lua".
 */
using UnityEngine;

public static class LuaConsole
{
    public static string szContent = "Lua";
    public static void SendLuaCmdToCSharp(string szCmd)
    {
        szContent = szContent + "\n" + szCmd; 
    }
}
