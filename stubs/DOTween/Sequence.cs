// Small working replacement for DOTween: tweens and pauses that run in turn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DG.Tweening
{
    public class Sequence : Tween
    {
        private readonly List<KeyValuePair<float, Tween>> _parts = new List<KeyValuePair<float, Tween>>();

        public Sequence AppendInterval(float interval)
        {
            Duration += interval;
            return this;
        }

        public Sequence Append(Tween tween)
        {
            DOTween.Remove(tween);
            _parts.Add(new KeyValuePair<float, Tween>(Duration, tween));
            Duration += tween.Duration;
            return this;
        }

        /// <summary>
        /// A sequence runs from the frame it is made in; playing it changes nothing.
        /// </summary>
        public Sequence Play()
        {
            return this;
        }

        internal override void Goto(float time)
        {
            foreach (KeyValuePair<float, Tween> part in _parts.Where(x => x.Key <= time))
            {
                part.Value.Goto(Math.Min(time - part.Key, part.Value.Duration));
            }
        }
    }
}
