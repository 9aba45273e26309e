/*
 * A business type with no members and no base class.
 */
namespace EVL.Business
{
    public class ScheduleNotification
    {
    }
}
