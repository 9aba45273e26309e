/*
 * Maps the decoration table, with one row per decoration keyed by decoration_id and holding its
 * name. SQLite4Unity3d and the JSON seeding in UserService build these rows through the
 * parameterless constructor.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    /// <summary>
    /// Config row of a decoration.
    /// </summary>
    [Table("decoration")]
    public class Decoration : IDataAccessObject
    {
        public Decoration()
        {
        }
        [PrimaryKey]
        [Column("decoration_id")]
        public int DecorationId { get; set; }
        [Column("name")]
        public string Name { get; set; }
    }
}
