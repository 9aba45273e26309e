/*
 * Business type that adds nothing to the UserQuest database row.
 */
namespace EVL.Business
{
    public class UserQuest : Models.DB.UserQuest
    {
    }
}
