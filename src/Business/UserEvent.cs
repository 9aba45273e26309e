/*
 * Business type that adds nothing to the UserEvent database row.
 */
namespace EVL.Business
{
    public class UserEvent : Models.DB.UserEvent
    {
    }
}
