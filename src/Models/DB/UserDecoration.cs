/*
 * Maps the user_decoration table, one row per decoration id, each with a blueprint count and an
 * ownership flag.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_decoration")]
    public class UserDecoration : IDataAccessObject
    {
        public UserDecoration()
        {
        }
        /// <summary>
        /// This key is not auto-incremented. The caller supplies DecorationId, and inserting a
        /// second row with the same id violates the primary key.
        /// </summary>
        [PrimaryKey]
        [Column("decoration_id")]
        public int DecorationId { get; set; }
        [Column("blueprint_count")]
        public int BlueprintCount { get; set; }
        [Column("is_owned")]
        public bool IsOwned { get; set; }
    }
}
