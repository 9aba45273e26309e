/*
 * User buff row type that UserService exposes as UserBuffList.
 */
namespace EVL.Business
{
    public class UserBuff : Models.DB.UserBuff
    {
    }
}
