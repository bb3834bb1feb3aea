// Stand-in for the DOTween tweening library: a small tween engine that runs tweens frame by frame
// on scaled time (Time.deltaTime), with only the members the game's scripts call.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Linear, OutBack, OutCubic, Flash }

    public enum LoopType { Restart, Yoyo }

    public enum RotateMode { FastBeyond360 }

    public delegate void TweenCallback();

    public delegate void DOSetter<T>(T value);

    /// <summary>One running tween. Values are handled as Vector3; float tweens use x only.</summary>
    public class Tweener
    {
        internal object target;          // what Kill matches on (null for DOTween.To)
        internal Transform transform;    // checked for destruction (null for DOTween.To)
        internal Func<Vector3> getStart; // read when the tween starts
        internal Func<Vector3, Vector3> getEnd; // end value from the start value
        internal Action<Vector3> setter;
        internal float duration;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease = Ease.Linear;
        internal TweenCallback onComplete;
        internal float elapsed;
        internal bool started;
        internal bool dead;
        Vector3 start, end;

        public Tweener SetEase(Ease ease) { this.ease = ease; return this; }
        public Tweener SetDelay(float delay) { this.delay = delay; return this; }
        public Tweener SetLoops(int loops) { this.loops = loops; return this; }
        public Tweener SetLoops(int loops, LoopType loopType) { this.loops = loops; this.loopType = loopType; return this; }
        public Tweener OnComplete(TweenCallback action) { onComplete = action; return this; }

        internal bool TargetDestroyed => target is Transform && transform == null;

        void Begin()
        {
            if (started) return;
            started = true;
            start = getStart();
            end = getEnd(start);
        }

        /// <summary>Advances by dt; returns true when the last loop has finished.</summary>
        internal bool Advance(float dt)
        {
            elapsed += dt;
            if (elapsed < delay) return false;
            Begin();
            float t = elapsed - delay;
            if (duration <= 0f)
            {
                setter(end);
                return loops != -1;
            }
            int loop = (int)Math.Floor(t / duration);
            if (loops != -1 && loop >= Math.Max(loops, 1)) return true;
            float frac = (t - loop * duration) / duration;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) frac = 1f - frac;
            setter(Vector3.LerpUnclamped(start, end, Evaluate(ease, frac)));
            return false;
        }

        /// <summary>Sets the value at the end of the last loop (one loop's end when looping forever).</summary>
        internal void GoToEnd()
        {
            Begin();
            bool backAtStart = loopType == LoopType.Yoyo && loops > 0 && loops % 2 == 0;
            setter(backAtStart ? start : end);
        }

        internal void RunOnComplete()
        {
            if (loops == -1 || onComplete == null) return;
            try { onComplete(); }
            catch (Exception e) { Debug.LogError("DOTween OnComplete: " + e); } // one failing callback stops no other tween
        }

        static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.OutCubic:
                    { float u = 1f - t; return 1f - u * u * u; }
                case Ease.OutBack:
                    { const float s = 1.70158f; float u = t - 1f; return u * u * ((s + 1f) * u + s) + 1f; }
                // Flash is linear here, while in DOTween it is its own ease curve, not a straight
                // line.
                default: // Linear, Flash
                    return t;
            }
        }
    }

    public static class DOTween
    {
        static readonly List<Tweener> live = new List<Tweener>();
        static DOTweenUpdater updater;

        static DOTween()
        {
            StandInEngine.Resetting += () => { live.Clear(); updater = null; };
        }

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            return Add(null, null, () => new Vector3(startValue, 0f, 0f), s => new Vector3(endValue, 0f, 0f),
                v => setter(v.x), duration);
        }

        /// <summary>Stops every tween on target; with complete, each first jumps to its end and runs OnComplete.</summary>
        public static void Kill(object target, bool complete = false)
        {
            // Returns nothing here, whereas DOTween.Kill returns the number of tweens it killed.
            if (target == null) return;
            List<Tweener> snapshot = live.FindAll(t => !t.dead && ReferenceEquals(t.target, target));
            foreach (Tweener t in snapshot)
            {
                t.dead = true;
                live.Remove(t);
            }
            if (!complete) return;
            foreach (Tweener t in snapshot)
            {
                if (t.TargetDestroyed) continue;
                // For a tween that loops forever, this still sets one loop's end value, while
                // DOTween's complete has no effect on infinitely looping tweens.
                t.GoToEnd();
                t.RunOnComplete();
            }
        }

        internal static Tweener Add(object target, Transform transform, Func<Vector3> getStart,
            Func<Vector3, Vector3> getEnd, Action<Vector3> setter, float duration)
        {
            var t = new Tweener
            {
                target = target, transform = transform, getStart = getStart, getEnd = getEnd,
                setter = setter, duration = duration
            };
            live.Add(t);
            if (updater == null)
                updater = new GameObject("[DOTween]").AddComponent<DOTweenUpdater>();
            return t;
        }

        internal static void Tick(float dt)
        {
            foreach (Tweener t in live.ToArray())
            {
                if (t.dead) continue;
                if (t.TargetDestroyed)
                {
                    t.dead = true;
                    live.Remove(t);
                    continue;
                }
                if (!t.Advance(dt)) continue;
                t.dead = true;
                live.Remove(t);
                t.GoToEnd();
                t.RunOnComplete();
            }
        }
    }

    /// <summary>The hidden object whose Update advances every live tween.</summary>
    internal sealed class DOTweenUpdater : MonoBehaviour
    {
        private void Update()
        {
            DOTween.Tick(Time.deltaTime);
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Add(target, target, () => target.localScale, s => endValue,
                v => target.localScale = v, duration);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return DOTween.Add(target, target, () => target.localScale, s => new Vector3(s.x, endValue, s.z),
                v => target.localScale = v, duration);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Add(target, target, () => target.localPosition, s => endValue,
                v => target.localPosition = v, duration);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return DOTween.Add(target, target, () => target.localPosition, s => new Vector3(endValue, s.y, s.z),
                v => target.localPosition = v, duration);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return DOTween.Add(target, target, () => target.localPosition, s => new Vector3(s.x, endValue, s.z),
                v => target.localPosition = v, duration);
        }

        /// <summary>Turns the Euler angles from their current value by endValue, through the full amount.</summary>
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
        {
            // mode is ignored and endValue is added to the current angles; DOTween with
            // FastBeyond360 treats endValue as the target rotation unless the tween is made
            // relative.
            return DOTween.Add(target, target, () => target.localEulerAngles, s => s + endValue,
                v => target.localEulerAngles = v, duration);
        }

        public static void DOKill(this Component target, bool complete = false)
        {
            DOTween.Kill(target, complete);
        }
    }
}
