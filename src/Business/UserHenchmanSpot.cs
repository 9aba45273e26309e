/*
 * Extends Models.DB.UserHenchmanSpot without adding any member of its own.
 */
namespace EVL.Business
{
    public class UserHenchmanSpot : Models.DB.UserHenchmanSpot
    {
    }
}
