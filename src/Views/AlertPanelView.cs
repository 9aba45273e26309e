/*
 * A panel view that keeps the message passed to Init for later reads.
 */
namespace EVL.Views
{
    public class AlertPanelView : PanelView
    {
        public string Message { get; private set; }

        public void Init(string message)
        {
            Message = message;
        }
    }
}
