// Stands in for ToLua's LuaFunction and LuaTable: C# handles on Lua values held in the registry.
using System;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        internal readonly LuaState state;
        internal int reference;

        internal LuaBaseRef(LuaState state, int reference)
        {
            this.state = state;
            this.reference = reference;
        }

        public void Dispose()
        {
            if (reference != 0 && !state.Disposed) state.lua.Unref(KeraLua.LuaRegistry.Index, reference);
            reference = 0;
            GC.SuppressFinalize(this);
        }

        // Finalizers run off the Lua thread, so the reference is queued for the state to drop.
        ~LuaBaseRef()
        {
            if (reference != 0) state.deadRefs.Enqueue(reference);
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        internal LuaFunction(LuaState state, int reference) : base(state, reference) { }

        public void Call()
        {
            state.Invoke(reference, 0, Array.Empty<object>(), typeof(void));
        }

        public void Call<T1>(T1 arg1)
        {
            state.Invoke(reference, 0, new object[] { arg1 }, typeof(void));
        }

        public R Invoke<R>()
        {
            return (R)state.Invoke(reference, 0, Array.Empty<object>(), typeof(R));
        }

        public R Invoke<T1, R>(T1 arg1)
        {
            return (R)state.Invoke(reference, 0, new object[] { arg1 }, typeof(R));
        }
    }

    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(LuaState state, int reference) : base(state, reference) { }
    }
}
