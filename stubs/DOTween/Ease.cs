// Small working replacement for DOTween: the easing curves the game names; every tween runs linear.
namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        OutBack,
        OutBounce
    }
}
