/*
 * A panel view that keeps the Henchman passed to Init, which replaces any earlier one.
 */
using EVL.Business;

namespace EVL.Views
{
    public class RecommendHenchmanPanelView : PanelView
    {
        public Henchman Henchman { get; private set; }

        public void Init(Henchman henchman)
        {
            Henchman = henchman;
        }
    }
}
