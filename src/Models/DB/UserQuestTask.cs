/*
 * Maps the user_quest_task table. Each row stores a long value for one quest task id within a
 * slot, keyed by a generated id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_quest_task")]
    public class UserQuestTask : IDataAccessObject
    {
        public UserQuestTask()
        {
        }
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_quest_task_id")]
        public int UserQuestTaskId { get; set; }
        [Column("slot")]
        public int Slot { get; set; }
        [Column("quest_task_id")]
        public int QuestTaskId { get; set; }
        [Column("value")]
        public long Value { get; set; }
    }
}
