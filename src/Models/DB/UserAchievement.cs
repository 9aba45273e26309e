/*
 * Maps the user_achievement table. Each row records an achievement type string with an int rating
 * and a long amount, keyed by an id that SQLite assigns on insert.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_achievement")]
    public class UserAchievement : IDataAccessObject
    {
        public UserAchievement()
        {
        }
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_achievement_id")]
        public int UserAchievementId { get; set; }
        [Column("achievement_type")]
        public string AchievementType { get; set; }
        [Column("rating")]
        public int Rating { get; set; }
        [Column("amount")]
        public long Amount { get; set; }
    }
}
