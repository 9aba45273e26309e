using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    /// <summary>
    /// Config row of an invite count that has a reward.
    /// </summary>
    [Table("facebook_invite")]
    public class FacebookInvite : IDataAccessObject
    {
        public FacebookInvite()
        {
        }
        [PrimaryKey]
        [Column("invite_amount")]
        public int InviteAmount { get; set; }
    }
}
