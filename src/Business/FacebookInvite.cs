/*
 * Invite row type that UserService keys by its InviteAmount value.
 */
namespace EVL.Business
{
    public class FacebookInvite : Models.DB.FacebookInvite
    {
    }
}
