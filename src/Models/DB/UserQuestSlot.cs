/*
 * Maps the user_quest_slot table, keyed by the slot number so each slot has at most one row. Each
 * row holds a quest id, a dynamic quest id, a henchman id and a pending action with its remaining
 * time.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_quest_slot")]
    public class UserQuestSlot : IDataAccessObject
    {
        public UserQuestSlot()
        {
        }
        [PrimaryKey]
        [Column("slot")]
        public int Slot { get; set; }
        [Column("quest_id")]
        public int QuestId { get; set; }
        [Column("dynamic_quest_id")]
        public int DynamicQuestId { get; set; }
        [Column("henchman_id")]
        public int HenchmanId { get; set; }
        [Column("action_remain_time")]
        public int ActionRemainTime { get; set; }
        [Column("action_type")]
        public string ActionType { get; set; }
    }
}
