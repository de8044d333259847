// Stands in for the engine's player loop, Time and coroutines (YieldInstruction, WaitForSeconds, CustomYieldInstruction...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    // Stand-in for the engine's player loop, driven by the host (the example program and tests).
    public static class EngineLoop
    {
        internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> s_PendingDestroy = new List<KeyValuePair<Object, float>>();

        public static event Action Render;
        public static event Action BeforeUpdate;

        // One frame: Time, BeforeUpdate, Start, FixedUpdate, Update, coroutines, LateUpdate, Render, end-of-frame coroutines, pending destroys.
        public static void Step()
        {
            Time.Advance();
            Raise(BeforeUpdate);
            var bs = s_Behaviours.ToArray();
            foreach (var b in bs)
                if (!b.m_Started && b.m_Awoken && b.isActiveAndEnabled) { b.m_Started = true; Messages.Send(b, "Start"); }
            // FixedUpdate runs exactly once per Step here, whereas Unity runs it zero or more
            // times per frame at its fixed timestep.
            Call(bs, "FixedUpdate");
            Call(bs, "Update");
            RunCoroutines(false);
            Call(bs, "LateUpdate");
            Rendering.GraphicsSettings.RenderFrame();
            Raise(Render);
            RunCoroutines(true);
            ProcessDestroy();
        }

        // Steps until Application.Quit() was called or maxFrames ran; returns the frames run.
        public static int Run(int maxFrames)
        {
            int n = 0;
            while (n < maxFrames && !Application.s_QuitRequested) { Step(); n++; }
            if (Application.s_QuitRequested)
            {
                foreach (var b in s_Behaviours.ToArray())
                    if (b.m_Awoken && !b.m_Destroyed) Messages.Send(b, "OnApplicationQuit");
                DestroyAll();
            }
            return n;
        }

        // Destroys every object and clears Time, the quit flag and the event handlers.
        public static void Reset()
        {
            DestroyAll();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_PendingDestroy.Clear();
            Render = null;
            BeforeUpdate = null;
            Application.s_QuitRequested = false;
            Time.Reset();
        }

        static void DestroyAll()
        {
            foreach (var go in GameObject.s_All.ToArray())
                if (!go.m_Destroyed && go.transform.parent == null) go.DestroyNow();
            GameObject.s_All.Clear();
        }

        static void Raise(Action e)
        {
            if (e == null) return;
            foreach (Action h in e.GetInvocationList())
            {
                try { h(); }
                catch (Exception ex) { Debug.LogException(ex); }
            }
        }

        static void Call(MonoBehaviour[] bs, string message)
        {
            foreach (var b in bs)
                if (b.m_Started && b.isActiveAndEnabled) Messages.Send(b, message);
        }

        internal static void Forget(MonoBehaviour b) => s_Behaviours.Remove(b);

        internal static void ScheduleDestroy(Object obj, float t) => s_PendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));

        static void ProcessDestroy()
        {
            foreach (var p in s_PendingDestroy.ToArray())
            {
                if (p.Value > Time.time) continue;
                s_PendingDestroy.Remove(p);
                if (p.Key) p.Key.DestroyNow();
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var c = new Coroutine { m_Owner = owner, m_Routine = routine, m_MethodName = methodName };
            c.m_Stack.Push(routine);
            s_Coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (var c in s_Coroutines.ToArray())
                if (c.m_Owner == owner && match(c)) c.Stop();
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var c in s_Coroutines.ToArray())
            {
                if (c.m_Done || c.m_EndOfFrame != endOfFrame) continue;
                if (!endOfFrame)
                {
                    if (Time.frameCount < c.m_ReadyFrame) continue;
                    if (c.m_WaitUntil >= 0 && Time.time < c.m_WaitUntil) continue;
                    if (c.m_WaitFor != null && !c.m_WaitFor.m_Done) continue;
                    if (c.m_WaitOp != null && c.m_WaitOp.KeepWaiting) continue;
                }
                c.m_EndOfFrame = false;
                c.m_WaitUntil = -1;
                c.m_WaitFor = null;
                c.m_WaitOp = null;
                Advance(c);
            }
        }

        // Runs a coroutine up to its next wait; nested IEnumerators run inline.
        static void Advance(Coroutine c)
        {
            while (c.m_Stack.Count > 0 && !c.m_Done)
            {
                var e = c.m_Stack.Peek();
                bool moved;
                try { moved = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); c.Stop(); return; }
                if (c.m_Done) return;
                if (!moved) { c.m_Stack.Pop(); continue; }
                object y = e.Current;
                c.m_ReadyFrame = Time.frameCount + 1;
                switch (y)
                {
                    case WaitForSeconds w: c.m_WaitUntil = Time.time + w.m_Seconds; return;
                    case WaitForEndOfFrame _: c.m_EndOfFrame = true; return;
                    case Coroutine other:
                        if (other.m_Done) continue;
                        c.m_WaitFor = other;
                        return;
                    case IEnumerator nested: c.m_Stack.Push(nested); continue;
                    case YieldInstruction op: c.m_WaitOp = op; return;
                    default: return;
                }
            }
            c.m_Done = true;
            s_Coroutines.Remove(c);
        }
    }

    public class YieldInstruction
    {
        // Asynchronous operations override this to hold a coroutine until they finish.
        internal virtual bool KeepWaiting => false;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal string m_MethodName;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done, m_EndOfFrame;
        internal int m_ReadyFrame;
        internal float m_WaitUntil = -1;
        internal Coroutine m_WaitFor;
        internal YieldInstruction m_WaitOp;
        internal Coroutine() { }
        internal override bool KeepWaiting => !m_Done;

        internal void Stop()
        {
            m_Done = true;
            m_Stack.Clear();
            EngineLoop.s_Coroutines.Remove(this);
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>
    /// Nothing here checks for this type, so a coroutine yielding it falls to the general
    /// YieldInstruction case and resumes on the next frame after Update; Unity resumes it after
    /// FixedUpdate.
    /// </summary>
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float m_Until = -1;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; }
        public override bool keepWaiting
        {
            get
            {
                if (m_Until < 0) m_Until = Time.realtimeSinceStartup + waitTime;
                if (Time.realtimeSinceStartup < m_Until) return true;
                m_Until = -1;
                return false;
            }
        }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => !m_Predicate();
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => m_Predicate();
    }

    public static class Time
    {
        const float DefaultStep = 1f / 30f;
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        static float s_Time, s_UnscaledTime, s_Delta = DefaultStep, s_UnscaledDelta = DefaultStep;
        static int s_Frame;

        public static float time => s_Time;
        public static float deltaTime => s_Delta;
        public static float unscaledDeltaTime => s_UnscaledDelta;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount => s_Frame;
        public static float realtimeSinceStartup => (float)s_Clock.Elapsed.TotalSeconds;

        // Each Step is one frame of a fixed length: 1/targetFrameRate, or 1/30 s by default.
        internal static void Advance()
        {
            s_UnscaledDelta = Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : DefaultStep;
            s_Delta = s_UnscaledDelta * timeScale;
            s_Time += s_Delta;
            s_UnscaledTime += s_UnscaledDelta;
            s_Frame++;
        }

        internal static void Reset()
        {
            s_Time = s_UnscaledTime = 0f;
            s_Delta = s_UnscaledDelta = DefaultStep;
            s_Frame = 0;
            timeScale = 1f;
            s_Clock.Restart();
        }
    }
}
