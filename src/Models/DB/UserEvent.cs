/*
 * Maps the user_event table, one row per event id, recording whether its bonus was collected. The
 * caller supplies the id; it is not generated.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_event")]
    public class UserEvent : IDataAccessObject
    {
        public UserEvent()
        {
        }
        [PrimaryKey]
        [Column("event_id")]
        public int EventId { get; set; }
        [Column("bonus_collected")]
        public bool BonusCollected { get; set; }
    }
}
