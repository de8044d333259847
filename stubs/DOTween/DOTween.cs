// Stand-in for the DOTween tween engine: tweens moved linearly once per frame by the engine loop, with completion callbacks and Kill.
using System;
using System.Collections.Generic;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>A tween of a T1 value between two T2 ends; the lerp turns the ends and a 0..1 position into the value.</summary>
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        public T2 startValue;
        public T2 endValue;
        public DOGetter<T1> getter;
        public DOSetter<T1> setter;

        readonly Func<T2, T2, float, T1> lerp;

        internal TweenerCore(DOGetter<T1> getter, DOSetter<T1> setter, T2 startValue, T2 endValue, float duration, Func<T2, T2, float, T1> lerp)
        {
            this.getter = getter;
            this.setter = setter;
            this.startValue = startValue;
            this.endValue = endValue;
            this.duration = duration;
            this.lerp = lerp;
        }

        internal override void Apply(float t)
        {
            setter(lerp(startValue, endValue, t));
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    public struct FloatOptions { }
    public struct VectorOptions { }
    public struct Vector3ArrayOptions { }
    public struct QuaternionOptions { }
}

namespace DG.Tweening
{
    using DG.Tweening.Core;
    using DG.Tweening.Plugins.Options;

    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);
    public delegate float EaseFunction(float time, float duration, float overshootOrAmplitude, float period);

    public enum Ease { Unset, Linear }
    public enum LoopType { Restart, Yoyo, Incremental }
    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }
    public enum PathType { Linear, CatmullRom }
    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    public abstract class Tween
    {
        public TweenCallback onComplete;
        public bool active { get; internal set; } = true;
        internal float duration;
        float elapsed;

        // Writes the value at position t (0..1).
        internal abstract void Apply(float t);

        // Advances by dt and writes the value; false once the end is reached.
        internal bool Step(float dt)
        {
            elapsed += dt;
            float t = duration <= 0f ? 1f : Math.Min(elapsed / duration, 1f);
            Apply(t);
            return t < 1f;
        }

        public void Kill()
        {
            active = false;
        }
    }

    public abstract class Tweener : Tween
    {
    }

    /// <summary>A group of tweens played in order; nothing here builds one.</summary>
    public sealed class Sequence : Tween
    {
        Sequence() { }

        internal override void Apply(float t) { }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class DOTween
    {
        static readonly List<Tween> running = new List<Tween>();

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            var t = new TweenerCore<float, float, FloatOptions>(getter, setter, getter(), endValue, duration, (a, b, p) => a + (b - a) * p);
            running.Add(t);
            UnityEngine.EngineLoop.BeforeUpdate -= Update;
            UnityEngine.EngineLoop.BeforeUpdate += Update;
            return t;
        }

        // Moves every live tween by the frame's time; a finished one calls its completion callback and leaves.
        static void Update()
        {
            float dt = UnityEngine.Time.deltaTime;
            foreach (var t in running.ToArray())
            {
                if (!t.active)
                {
                    running.Remove(t);
                    continue;
                }
                if (t.Step(dt))
                    continue;
                t.active = false;
                running.Remove(t);
                if (t.onComplete != null)
                    t.onComplete();
            }
        }
    }
}
