// Small working replacement for DOTween: the settings that the game chains onto a tween.
using System;

namespace DG.Tweening
{
    public static class TweenSettings
    {
        /// <summary>
        /// Every tween of the replacement runs linear, so the ease is only accepted.
        /// </summary>
        public static T SetEase<T>(this T tween, Ease ease, float overshoot = 0f) where T : Tween
        {
            return tween;
        }

        public static T SetLoops<T>(this T tween, int loops, LoopType loopType) where T : Tween
        {
            tween.Loops = loops;
            tween.LoopType = loopType;
            return tween;
        }

        public static T OnComplete<T>(this T tween, Action action) where T : Tween
        {
            tween.CompleteAction = action;
            return tween;
        }
    }
}
