/*
 * Maps the user_mail table. Each row is a mail entry with a mail id, a long amount, a pending
 * action with its remaining time and a flag for whether an ad was watched.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_mail")]
    public class UserMail : IDataAccessObject
    {
        public UserMail()
        {
        }
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_mail_id")]
        public int UserMailId { get; set; }
        [Column("mail_id")]
        public int MailId { get; set; }
        [Column("amount")]
        public long Amount { get; set; }
        [Column("action_type")]
        public string ActionType { get; set; }
        [Column("action_remain_time")]
        public int ActionRemainTime { get; set; }
        [Column("ads_watched")]
        public bool AdsWatched { get; set; }
    }
}
