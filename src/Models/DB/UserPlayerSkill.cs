/*
 * Maps the user_player_skill table, one row per caller-supplied skill id, each holding its level
 * and a pending action type with its remaining time.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_player_skill")]
    public class UserPlayerSkill : IDataAccessObject
    {
        public UserPlayerSkill()
        {
        }
        [PrimaryKey]
        [Column("player_skill_id")]
        public int PlayerSkillId { get; set; }
        [Column("level")]
        public int Level { get; set; }
        [Column("action_type")]
        public string ActionType { get; set; }
        [Column("action_remain_time")]
        public int ActionRemainTime { get; set; }
    }
}
