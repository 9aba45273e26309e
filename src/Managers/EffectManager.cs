/*
 * Shows one-shot reward effects on objects assigned in the Inspector. Every effect goes through
 * Play, which activates the object, resets its scale to one and uses DOTween to shrink it to a
 * hundredth of its size over one second before deactivating it. Awake hides every effect first, so
 * each one is visible only while its tween runs. The mail effect is moved to a given position
 * before it plays. The reward call can play several currency effects together and label the
 * henchman text.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace EVL.Managers
{
    /// <summary>
    /// Plays the effects: each shows, shrinks away in a second and hides again.
    /// </summary>
    public class EffectManager : MonoBehaviour
    {
        public GameObject MailEffect;
        public GameObject CoinEffect;
        public GameObject GemEffect;
        public GameObject IntelEffect;
        public GameObject PhaseTokenEffect;
        public Text RewardHenchmanText;

        public void PopMailEffect(Vector3 position)
        {
            // The position is set before Play, so the tween starts at the new place.
            MailEffect.transform.position = position;
            Play(MailEffect);
        }

        public void MassiveCoinEffect()
        {
            Play(CoinEffect);
        }

        public void MassiveGemEffect()
        {
            Play(GemEffect);
        }

        public void MassivePhaseTokenEffect()
        {
            Play(PhaseTokenEffect);
        }

        /// <summary>
        /// The effect of each currency earned and, when a henchman is earned, its name and rank.
        /// </summary>
        public void RewardAnimation(bool gem, bool coin, bool intel, bool phaseToken, int henchmanId = 0, string henchmanName = "", int rank = 0)
        {
            // Currencies not earned become null here and are skipped below, so gem and coin set to
            // true plays GemEffect and CoinEffect together.
            foreach (GameObject effect in new[] { gem ? GemEffect : null, coin ? CoinEffect : null, intel ? IntelEffect : null, phaseToken ? PhaseTokenEffect : null })
            {
                if (effect != null)
                {
                    Play(effect);
                }
            }
            // henchmanId 0, the default, means no henchman was earned. Rank gives that many
            // asterisks, so rank 3 shows "Name ***", and a negative rank makes the string
            // constructor throw.
            if (henchmanId > 0)
            {
                RewardHenchmanText.text = henchmanName + " " + new string('*', rank);
                Play(RewardHenchmanText.gameObject);
            }
        }

        private void Awake()
        {
            // Every field, including RewardHenchmanText, must be assigned before Awake, or
            // SetActive on a missing object throws.
            foreach (GameObject effect in new[] { MailEffect, CoinEffect, GemEffect, IntelEffect, PhaseTokenEffect, RewardHenchmanText.gameObject })
            {
                effect.SetActive(false);
            }
        }

        private void Play(GameObject effect)
        {
            effect.SetActive(true);
            // A finished tween leaves the object at scale 0.01, so without this reset the next
            // play would start almost invisible.
            effect.transform.localScale = Vector3.one;
            effect.transform.DOScale(0.01f, 1f).OnComplete(() => effect.SetActive(false));
        }
    }
}
