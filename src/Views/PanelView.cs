using DG.Tweening;
using UnityEngine;

namespace EVL.Views
{
    /// <summary>
    /// A panel over the HUD: Show opens it, Init fills it, Close closes it at once or shrinking away.
    /// </summary>
    public class PanelView : BaseView
    {
        private Tweener _closeTweener;

        public void Show()
        {
            if (_closeTweener != null)
            {
                _closeTweener.Kill();
                _closeTweener = null;
            }
            gameObject.SetActive(true);
            transform.localScale = Vector3.one;
            ViewManager.OpenPanelList.Remove(this);
            ViewManager.OpenPanelList.Add(this);
        }

        public virtual void Init()
        {
        }

        public void Close(bool immediately)
        {
            ViewManager.OpenPanelList.Remove(this);
            if (immediately)
            {
                gameObject.SetActive(false);
            }
            else
            {
                _closeTweener = transform.DOScale(0.01f, 0.2f).OnComplete(() => gameObject.SetActive(false));
            }
        }
    }
}
