/*
 * Maps the user_quest table, one row per caller-supplied quest id, recording the assigned henchman
 * id and a pending action with its remaining time.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_quest")]
    public class UserQuest : IDataAccessObject
    {
        public UserQuest()
        {
        }
        [PrimaryKey]
        [Column("quest_id")]
        public int QuestId { get; set; }
        [Column("henchman_id")]
        public int HenchmanId { get; set; }
        [Column("action_remain_time")]
        public int ActionRemainTime { get; set; }
        [Column("action_type")]
        public string ActionType { get; set; }
    }
}
