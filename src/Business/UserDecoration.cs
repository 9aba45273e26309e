/*
 * Business type that adds nothing to the UserDecoration database row.
 */
namespace EVL.Business
{
    public class UserDecoration : Models.DB.UserDecoration
    {
    }
}
