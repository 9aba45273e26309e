/*
 * Maps the user_henchman_spot table. Each row assigns a henchman id to an int spot with a
 * visibility flag. Rows are keyed by a generated id, so nothing here stops two rows from sharing a
 * spot.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_henchman_spot")]
    public class UserHenchmanSpot : IDataAccessObject
    {
        public UserHenchmanSpot()
        {
        }
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_henchman_spot_id")]
        public int UserHenchmanSpotId { get; set; }
        [Column("henchman_id")]
        public int HenchmanId { get; set; }
        [Column("spot")]
        public int Spot { get; set; }
        [Column("show")]
        public bool Show { get; set; }
    }
}
