using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    /// <summary>
    /// Config row of a player skill's amount at one level.
    /// </summary>
    [Table("player_skill_upgrade")]
    public class PlayerSkillUpgrade : IDataAccessObject
    {
        public PlayerSkillUpgrade()
        {
        }
        [PrimaryKey]
        [Column("player_skill_upgrade_id")]
        public int PlayerSkillUpgradeId { get; set; }
        [Column("player_skill_id")]
        public int PlayerSkillId { get; set; }
        [Column("level")]
        public int Level { get; set; }
        [Column("amount")]
        public long Amount { get; set; }
    }
}
