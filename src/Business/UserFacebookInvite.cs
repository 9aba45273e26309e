/*
 * User invite row type, keyed by InviteAmount; State 2 on every row sets the finish flag.
 */
namespace EVL.Business
{
    public class UserFacebookInvite : Models.DB.UserFacebookInvite
    {
    }
}
