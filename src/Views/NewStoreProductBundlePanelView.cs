/*
 * A panel view that keeps the store product id from Init; it is 0 until Init runs.
 */
namespace EVL.Views
{
    public class NewStoreProductBundlePanelView : PanelView
    {
        public int StoreProductId { get; private set; }

        public void Init(int storeProductId)
        {
            StoreProductId = storeProductId;
        }
    }
}
