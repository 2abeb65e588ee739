// Stand-in for the DOTween plug-in (DG.Tweening), called members only: a tween interpolates over
// frame time (Time.deltaTime, stepped by a hidden component's Update on the engine loop) with its
// ease, delay and loops, then fires OnComplete and ends.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>
    /// Only four eases exist in this stub, whereas DOTween's Ease enum has many more, such as the
    /// sine, cubic, back and elastic families.
    /// </summary>
    public enum Ease { Linear, InQuad, OutQuad, InOutQuad }
    public enum LoopType { Restart, Yoyo }

    public class Tween
    {
        internal float duration, delay, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal int loops = 1;
        internal LoopType loopType;
        internal System.Action onStart;
        internal System.Action<float> apply;
        internal TweenCallback onComplete;
        bool m_Started, m_Killed;

        public bool IsActive() { return !m_Killed; }
        public void Kill() { m_Killed = true; }

        static float Evaluate(Ease e, float p)
        {
            switch (e)
            {
                case Ease.InQuad: return p * p;
                case Ease.OutQuad: return p * (2f - p);
                case Ease.InOutQuad: return p < 0.5f ? 2f * p * p : -1f + (4f - 2f * p) * p;
                default: return p;
            }
        }

        /// <summary>Advances by dt seconds; false once the tween has ended.</summary>
        internal virtual bool Step(float dt)
        {
            if (m_Killed) return false;
            if (delay > 0f) { delay -= dt; if (delay > 0f) return true; dt = -delay; delay = 0f; }
            if (!m_Started) { m_Started = true; if (onStart != null) onStart(); }
            elapsed += dt;
            int cycle = duration > 0f ? (int)Mathf.Min(elapsed / duration, int.MaxValue / 2) : int.MaxValue / 2;
            bool done = loops >= 0 && cycle >= Mathf.Max(loops, 1);
            float p = 1f;
            if (done) cycle = Mathf.Max(loops, 1) - 1;
            else p = (elapsed - cycle * duration) / duration;
            if (loopType == LoopType.Yoyo && cycle % 2 == 1) p = 1f - p;
            apply(Evaluate(ease, p));
            if (!done) return true;
            m_Killed = true;
            if (onComplete != null) onComplete();
            return false;
        }
    }

    public class Tweener : Tween { }

    /// <summary>Plays its appended tweens one after another, then completes.</summary>
    public sealed class Sequence : Tween
    {
        readonly Queue<Tween> m_Parts = new Queue<Tween>();

        public Sequence Append(Tween t)
        {
            DOTween.Remove(t);
            m_Parts.Enqueue(t);
            return this;
        }

        /// <summary>
        /// A sequence in this stub ignores its own delay, loops, ease and start callback, which
        /// DOTween applies to a sequence as to any tween; time left over when one part ends is not
        /// passed on to the next part.
        /// </summary>
        internal override bool Step(float dt)
        {
            if (!IsActive()) return false;
            if (m_Parts.Count > 0 && !m_Parts.Peek().Step(dt)) m_Parts.Dequeue();
            if (m_Parts.Count > 0) return true;
            Kill();
            if (onComplete != null) onComplete();
            return false;
        }
    }

    public static class DOTween
    {
        class Driver : MonoBehaviour
        {
            void Update()
            {
                foreach (Tween t in s_Tweens.ToArray()) if (!t.Step(Time.deltaTime)) s_Tweens.Remove(t);
            }
        }

        static Driver s_Driver;
        static readonly List<Tween> s_Tweens = new List<Tween>();

        internal static T Add<T>(T t) where T : Tween
        {
            if (s_Driver == null)
            {
                s_Tweens.Clear();
                GameObject go = new GameObject("[DOTween]");
                go.hideFlags = HideFlags.HideAndDontSave;
                Object.DontDestroyOnLoad(go);
                s_Driver = go.AddComponent<Driver>();
            }
            s_Tweens.Add(t);
            return t;
        }

        internal static void Remove(Tween t) { s_Tweens.Remove(t); }

        public static Sequence Sequence() { return Add(new Sequence()); }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            Tweener t = new Tweener { duration = duration };
            float from = 0f;
            t.onStart = () => from = getter();
            t.apply = e => setter(from + (endValue - from) * e);
            return Add(t);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class ShortcutExtensions
    {
        /// <summary>Shakes localPosition towards punch and back, vibrato times, fading out to the start.</summary>
        public static Tweener DOPunchPosition(this Transform target, Vector3 punch, float duration, int vibrato = 10)
        {
            // This stub takes no elasticity or snapping arguments, unlike DOTween's
            // DOPunchPosition, which has both with defaults.
            Tweener t = new Tweener { duration = duration, ease = Ease.Linear };
            Vector3 start = Vector3.zero;
            t.onStart = () => start = target.localPosition;
            t.apply = e => target.localPosition = start + punch * (Mathf.Sin(e * Mathf.PI * vibrato) * (1f - e));
            return DOTween.Add(t);
        }
    }
}
