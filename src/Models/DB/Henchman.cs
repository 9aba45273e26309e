using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    /// <summary>
    /// Config row of a henchman: its rank from 1 to 6 and its type.
    /// </summary>
    [Table("henchman")]
    public class Henchman : IDataAccessObject
    {
        public Henchman()
        {
        }
        [PrimaryKey]
        [Column("henchman_id")]
        public int HenchmanId { get; set; }
        [Column("name")]
        public string Name { get; set; }
        [Column("rank")]
        public int Rank { get; set; }
        [Column("henchman_type")]
        public string HenchmanType { get; set; }
    }
}
