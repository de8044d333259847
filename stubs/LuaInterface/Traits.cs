// Stands in for ToLua's type traits, TypeChecker, DelegateTraits and EventObject.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace LuaInterface
{
    /// <summary>
    /// Answers type checks by attempting the conversion in ToLua.CanConvert. Delegates of any type
    /// are built at run time from compiled expression trees that call back into LuaState.Invoke,
    /// cached per delegate type and per function/self pair, unlike ToLua, which builds them through
    /// its generated DelegateFactory.
    /// </summary>
    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = (L, pos) => ToLua.CanConvert(L, pos, typeof(T));
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, value) => ToLua.Push(L, value);
        public static Func<IntPtr, int, T> Check = (L, pos) => (T)ToLua.ToType(L, pos, typeof(T), false);
    }

    public static class TypeChecker
    {
        public static bool CheckEnumType(Type t, IntPtr L, int pos)
        {
            return LuaState.K(L).Type(pos) == KeraLua.LuaType.UserData && ToLua.ToObject(L, pos)?.GetType() == t;
        }

        public static bool CheckTypes<T1>(IntPtr L, int begin)
        {
            return TypeTraits<T1>.Check(L, begin);
        }

        public static bool CheckTypes<T1, T2>(IntPtr L, int begin)
        {
            return TypeTraits<T1>.Check(L, begin) && TypeTraits<T2>.Check(L, begin + 1);
        }

        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int begin)
        {
            return TypeTraits<T1>.Check(L, begin) && TypeTraits<T2>.Check(L, begin + 1) && TypeTraits<T3>.Check(L, begin + 2);
        }
    }

    public static class DelegateTraits<T>
    {
        public static Delegate Create(LuaFunction func)
        {
            return DelegateTraits.Create(typeof(T), func, null);
        }

        public static Delegate Create(LuaFunction func, LuaTable self)
        {
            return DelegateTraits.Create(typeof(T), func, self);
        }
    }

    /// <summary>Builds delegates of any type over a Lua function (and optional self table).</summary>
    static class DelegateTraits
    {
        static readonly Dictionary<Type, Func<LuaDelegate, Delegate>> makers = new Dictionary<Type, Func<LuaDelegate, Delegate>>();

        /// <summary>
        /// The same function and self give back the same delegate while it lives, so that
        /// removing a handler (event -= f) finds the one added before.
        /// </summary>
        internal static Delegate Create(Type t, LuaFunction func, LuaTable self)
        {
            if (func == null) return null;
            LuaState s = func.state;
            var key = (t, Pointer(func), self == null ? IntPtr.Zero : Pointer(self));
            if (s.delegates.TryGetValue(key, out WeakReference<Delegate> w) && w.TryGetTarget(out Delegate d)) return d;
            d = Maker(t)(new LuaDelegate { func = func, self = self });
            s.delegates[key] = new WeakReference<Delegate>(d);
            return d;
        }

        static IntPtr Pointer(LuaBaseRef r)
        {
            var l = r.state.lua;
            l.RawGetInteger(KeraLua.LuaRegistry.Index, r.reference);
            IntPtr p = l.ToPointer(-1);
            l.Pop(1);
            return p;
        }

        static Func<LuaDelegate, Delegate> Maker(Type t)
        {
            lock (makers)
            {
                if (makers.TryGetValue(t, out var m)) return m;
                MethodInfo invoke = t.GetMethod("Invoke");
                ParameterExpression target = Expression.Parameter(typeof(LuaDelegate), "target");
                ParameterExpression[] ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
                Expression args = Expression.NewArrayInit(typeof(object), ps.Select(p => (Expression)Expression.Convert(p, typeof(object))));
                Expression call = Expression.Call(target, typeof(LuaDelegate).GetMethod(nameof(LuaDelegate.Invoke)), args, Expression.Constant(invoke.ReturnType, typeof(Type)));
                Expression body = invoke.ReturnType == typeof(void) ? call : Expression.Convert(call, invoke.ReturnType);
                LambdaExpression inner = Expression.Lambda(t, body, ps);
                m = Expression.Lambda<Func<LuaDelegate, Delegate>>(inner, target).Compile();
                makers[t] = m;
                return m;
            }
        }
    }

    class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;

        public object Invoke(object[] args, Type ret)
        {
            return func.state.Invoke(func.reference, self == null ? 0 : self.reference, args, ret);
        }
    }

    public enum EventOp
    {
        None,
        Add,
        Sub,
    }

    /// <summary>What Lua's `obj.Event + f` / `obj.Event - f` yields for an event setter to apply.</summary>
    public class EventObject
    {
        public EventOp op = EventOp.None;
        public Delegate func;
        public Type type;

        public EventObject(Type t)
        {
            type = t;
        }

        internal static int Add(IntPtr L) { return Combine(L, EventOp.Add); }

        internal static int Sub(IntPtr L) { return Combine(L, EventOp.Sub); }

        static int Combine(IntPtr L, EventOp op)
        {
            EventObject ev = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
            ToLua.Push(L, new EventObject(ev.type) { op = op, func = (Delegate)ToLua.CheckObject(L, 2, ev.type) });
            return 1;
        }
    }
}
