using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    /// <summary>
    /// Config row naming an item that an event offers, by reference type and id.
    /// </summary>
    [Table("event_data")]
    public class EventData : IDataAccessObject
    {
        public EventData()
        {
        }
        [PrimaryKey]
        [Column("event_data_id")]
        public int EventDataId { get; set; }
        [Column("reference_type")]
        public string ReferenceType { get; set; }
        [Column("reference_id")]
        public int ReferenceId { get; set; }
    }
}
