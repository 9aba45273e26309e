/*
 * Maps the user_recommend_henchman table. Each row holds a henchman id with a pending action type
 * and its remaining time, keyed by an id that SQLite generates on insert.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_recommend_henchman")]
    public class UserRecommendHenchman : IDataAccessObject
    {
        public UserRecommendHenchman()
        {
        }
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_recommend_henchman_id")]
        public int UserRecommendHenchmanId { get; set; }
        [Column("henchman_id")]
        public int HenchmanId { get; set; }
        [Column("action_type")]
        public string ActionType { get; set; }
        [Column("action_remain_time")]
        public int ActionRemainTime { get; set; }
    }
}
