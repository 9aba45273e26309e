/*
 * Maps the user_buff table. Each row holds a buff type string, a float amount and an int remaining
 * time, keyed by an auto-incremented id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_buff")]
    public class UserBuff : IDataAccessObject
    {
        public UserBuff()
        {
        }
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_buff_id")]
        public int UserBuffId { get; set; }
        [Column("amount")]
        public float Amount { get; set; }
        [Column("buff_type")]
        public string BuffType { get; set; }
        [Column("remain_time")]
        public int RemainTime { get; set; }
    }
}
