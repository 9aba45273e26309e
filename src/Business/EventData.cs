/*
 * Event row type whose rows UserService groups by reference type.
 */
namespace EVL.Business
{
    public class EventData : Models.DB.EventData
    {
    }
}
