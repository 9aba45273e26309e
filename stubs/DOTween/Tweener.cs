// Small working replacement for DOTween: a tween of one value.
using System;

namespace DG.Tweening
{
    public class Tweener : Tween
    {
        private readonly Func<Action<float>> _start;
        private Action<float> _apply;

        internal Tweener(Func<Action<float>> start, float duration)
        {
            _start = start;
            Duration = duration;
        }

        internal override void Goto(float time)
        {
            if (_apply == null)
            {
                _apply = _start();
            }
            _apply(Duration > 0 ? time / Duration : 1f);
        }
    }
}
