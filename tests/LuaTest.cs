/*
 * Builds Lua states for wrap tests and moves values across. NewLua runs each register between
 * BeginModule(null) and EndModule, Put assigns a C# object to a Lua global, and Eval returns a Lua
 * expression as a string.
 */
using System;
using LuaInterface;

// Shared by the tests that drive wraps from Lua, registered as LuaBinder.Bind does.
static class LuaTest
{
    public static LuaState NewLua(params Action<LuaState>[] registers)
    {
        var L = new LuaState();
        L.BeginModule(null);
        foreach (var register in registers)
            register(L);
        L.EndModule();
        return L;
    }

    public static void Put(LuaState L, string name, object o)
    {
        // name here, like expr in Eval, is pasted into Lua source, so it must be valid Lua; each
        // call redefines the helper function.
        L.DoString("function __put(o) " + name + " = o end");
        L.GetFunction("__put").Call(o);
    }

    public static string Eval(LuaState L, string expr)
    {
        L.DoString("function __eval() return tostring(" + expr + ") end");
        return L.GetFunction("__eval").Invoke<string>();
    }
}
