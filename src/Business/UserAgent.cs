/*
 * Business type that adds nothing to the UserAgent database row.
 */
namespace EVL.Business
{
    public class UserAgent : Models.DB.UserAgent
    {
    }
}
