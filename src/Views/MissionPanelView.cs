/*
 * A panel view that keeps the UserMission passed to Init, which replaces any earlier one.
 */
using EVL.Business;

namespace EVL.Views
{
    public class MissionPanelView : PanelView
    {
        public UserMission UserMission { get; private set; }

        public void Init(UserMission userMission)
        {
            UserMission = userMission;
        }
    }
}
