/*
 * Maps the user_evil_leader table. Each row tracks an indexed entry with a current amount, the
 * amount it requires, the next required amount and a pending action with its remaining time.
 */
using SQLite4Unity3d;
using System;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_evil_leader")]
    public class UserEvilLeader : IDataAccessObject
    {
        public UserEvilLeader()
        {
        }
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_evil_leader_id")]
        public int UserEvilLeaderId { get; set; }
        [Column("index")]
        public int Index { get; set; }
        /// <summary>
        /// The amounts are long, so targets can exceed the int limit.
        /// </summary>
        [Column("amount")]
        public long Amount { get; set; }
        [Column("require_amount")]
        public long RequireAmount { get; set; }
        [Column("action_type")]
        public string ActionType { get; set; }
        [Column("action_remain_time")]
        public int ActionRemainTime { get; set; }
        [Column("next_require_amount")]
        public long NextRequireAmount { get; set; }
    }
}
