/*
 * A panel view that adds no members of its own to PanelView.
 */
namespace EVL.Views
{
    public class AchievementMenuPanelView : PanelView
    {
    }
}
