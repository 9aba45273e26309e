/*
 * A panel view that keeps the Decoration passed to Init, which replaces any earlier one.
 */
using EVL.Business;

namespace EVL.Views
{
    public class SalesmanPanelView : PanelView
    {
        public Decoration Decoration { get; private set; }

        public void Init(Decoration decoration)
        {
            Decoration = decoration;
        }
    }
}
