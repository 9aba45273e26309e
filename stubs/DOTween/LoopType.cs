// Small working replacement for DOTween: how a looping tween goes round.
namespace DG.Tweening
{
    public enum LoopType
    {
        Restart,
        Yoyo
    }
}
