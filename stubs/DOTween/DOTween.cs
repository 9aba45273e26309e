// Small working replacement for DOTween (namespace DG.Tweening): runs the tweens, advanced by the
// engine stand-in's player loop.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        private static readonly List<Tween> _tweens = new List<Tween>();

        public static Tweener To(Func<Vector2> getter, Action<Vector2> setter, Vector2 endValue, float duration)
        {
            return To(getter, setter, (a, b, t) => a + (b - a) * t, endValue, duration);
        }

        public static Sequence Sequence()
        {
            return Play(new Sequence());
        }

        /// <summary>
        /// A tween from the value the getter gives when the tween starts to the end value.
        /// </summary>
        internal static Tweener To<T>(Func<T> getter, Action<T> setter, Func<T, T, float, T> lerp, T endValue, float duration)
        {
            return Play(new Tweener(() =>
            {
                T start = getter();
                return t => setter(lerp(start, endValue, t));
            }, duration));
        }

        internal static void Remove(Tween tween)
        {
            _tweens.Remove(tween);
        }

        internal static void Step(float deltaTime)
        {
            foreach (Tween tween in _tweens.ToList())
            {
                if (_tweens.Contains(tween) && tween.Advance(deltaTime))
                {
                    _tweens.Remove(tween);
                }
            }
        }

        internal static void KillAll()
        {
            _tweens.Clear();
        }

        private static T Play<T>(T tween) where T : Tween
        {
            _tweens.Add(tween);
            return tween;
        }
    }
}
