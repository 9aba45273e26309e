using System;

namespace EVL.Views
{
    /// <summary>
    /// The button of the bundle on offer; a click hands the bundle's store product id on.
    /// </summary>
    public class NewBundleButton : BaseView
    {
        private int _storeProductId;
        private Action<int> _onClick;

        public void Init(int storeProductId, Action<int> onClick)
        {
            _storeProductId = storeProductId;
            _onClick = onClick;
        }

        /// <summary>
        /// A bundle is set and not bought yet.
        /// </summary>
        public bool CanDisplay()
        {
            return _storeProductId > 0 && !UserService.IsStoreProductPurchased(_storeProductId);
        }

        public void OnClick()
        {
            SoundManager.PlayButtonGeneral();
            _onClick(_storeProductId);
        }
    }
}
