using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    /// <summary>
    /// Config row of an achievement rating and the amount it requires.
    /// </summary>
    [Table("achievement")]
    public class Achievement : IDataAccessObject
    {
        public Achievement()
        {
        }
        [PrimaryKey]
        [Column("achievement_id")]
        public int AchievementId { get; set; }
        [Column("achievement_type")]
        public string AchievementType { get; set; }
        [Column("rating")]
        public int Rating { get; set; }
        [Column("require_amount")]
        public long RequireAmount { get; set; }
    }
}
