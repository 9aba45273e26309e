/*
 * Maps the user_henchman table, one row per henchman id. Each row holds a level and skill level,
 * separate countdowns for earning coin, intel and gems, a pending action with its remaining time,
 * current and total health, and owned and new flags.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_henchman")]
    public class UserHenchman : IDataAccessObject
    {
        public UserHenchman()
        {
        }
        /// <summary>
        /// The caller supplies HenchmanId rather than having it generated, so each henchman id has
        /// at most one row.
        /// </summary>
        [PrimaryKey]
        [Column("henchman_id")]
        public int HenchmanId { get; set; }
        [Column("level")]
        public int Level { get; set; }
        [Column("skill_level")]
        public int SkillLevel { get; set; }
        [Column("earn_coin_remain_time")]
        public int EarnCoinRemainTime { get; set; }
        [Column("earn_intel_remain_time")]
        public int EarnIntelRemainTime { get; set; }
        [Column("earn_gem_remain_time")]
        public int EarnGemRemainTime { get; set; }
        [Column("action_remain_time")]
        public int ActionRemainTime { get; set; }
        [Column("action_type")]
        public string ActionType { get; set; }
        [Column("current_health")]
        public int CurrentHealth { get; set; }
        [Column("total_health")]
        public int TotalHealth { get; set; }
        [Column("is_owned")]
        public bool IsOwned { get; set; }
        [Column("is_new")]
        public bool IsNew { get; set; }
    }
}
