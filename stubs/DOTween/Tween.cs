// Small working replacement for DOTween: a running animation, linear in time, with its loops and
// the action called when it completes. A loop count of -1 never completes.
using System;

namespace DG.Tweening
{
    public abstract class Tween
    {
        private float _elapsed;
        internal float Duration;
        internal int Loops = 1;
        internal LoopType LoopType;
        internal Action CompleteAction;

        /// <summary>
        /// Stops the tween where it is, without completing it.
        /// </summary>
        public void Kill()
        {
            DOTween.Remove(this);
        }

        internal bool Advance(float deltaTime)
        {
            _elapsed += deltaTime;
            bool complete = Loops >= 0 && _elapsed >= Duration * Loops;
            float elapsed = complete ? Duration * Loops : _elapsed;
            int loop = complete ? Math.Max(Loops - 1, 0) : Duration > 0 ? (int)(elapsed / Duration) : 0;
            float time = elapsed - loop * Duration;
            Goto(LoopType == LoopType.Yoyo && loop % 2 == 1 ? Duration - time : time);
            if (complete && CompleteAction != null)
            {
                CompleteAction();
            }
            return complete;
        }

        internal abstract void Goto(float time);
    }
}
