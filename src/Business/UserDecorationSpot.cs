/*
 * Business type that adds nothing to its decoration-spot database row.
 */
namespace EVL.Business
{
    public class UserDecorationSpot : Models.DB.UserDecorationSpot
    {
    }
}
