/*
 * A panel view that holds the UserHenchman and HenchmanDetail passed to Init. Both are replaced on
 * each call, and they stay null until the first call.
 */
using EVL.Business;

namespace EVL.Views
{
    public class HenchmanDetailPanelView : PanelView
    {
        public UserHenchman UserHenchman { get; private set; }

        public HenchmanDetail HenchmanDetail { get; private set; }

        public void Init(UserHenchman userHenchman, HenchmanDetail henchmanDetail)
        {
            UserHenchman = userHenchman;
            HenchmanDetail = henchmanDetail;
        }
    }
}
