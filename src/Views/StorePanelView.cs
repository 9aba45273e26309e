namespace EVL.Views
{
    public class StorePanelView : PanelView
    {
        /// <summary>
        /// Set while a purchase waits for the store's answer.
        /// </summary>
        public bool IsPurchasing { get; set; }
    }
}
