/*
 * Maps the user_agent table, one row per agent entry, each holding a pending action type and its
 * remaining time, current and total health and a minimum and maximum combat value.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_agent")]
    public class UserAgent : IDataAccessObject
    {
        public UserAgent()
        {
        }
        /// <summary>
        /// The key is auto-incremented and nothing here makes AgentId unique, so several rows may
        /// share one AgentId.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_agent_id")]
        public int UserAgentId { get; set; }
        [Column("agent_id")]
        public int AgentId { get; set; }
        [Column("action_type")]
        public string ActionType { get; set; }
        [Column("action_remain_time")]
        public int ActionRemainTime { get; set; }
        [Column("current_health")]
        public int CurrentHealth { get; set; }
        [Column("total_health")]
        public int TotalHealth { get; set; }
        [Column("combat_min")]
        public int CombatMin { get; set; }
        [Column("combat_max")]
        public int CombatMax { get; set; }
    }
}
