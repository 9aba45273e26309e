/*
 * Maps an invite table keyed by the invite amount itself, so each amount has at most one row,
 * which holds an int state.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_facebook_invite")]
    public class UserFacebookInvite : IDataAccessObject
    {
        public UserFacebookInvite()
        {
        }

        [PrimaryKey]
        [Column("invite_amount")]
        public int InviteAmount { get; set; }
        [Column("state")]
        public int State { get; set; }
    }
}
