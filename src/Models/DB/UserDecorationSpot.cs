/*
 * Maps the user_decoration_spot table. Each row places a decoration id and a decoration type
 * string in a spot, with a visibility flag and a countdown for earning currency.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_decoration_spot")]
    public class UserDecorationSpot : IDataAccessObject
    {
        public UserDecorationSpot()
        {
        }
        /// <summary>
        /// The row has its own generated id, so one DecorationId may appear in several spot rows.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_decoration_spot_id")]
        public int UserDecorationSpotId { get; set; }
        [Column("decoration_id")]
        public int DecorationId { get; set; }
        [Column("decoration_type")]
        public string DecorationType { get; set; }
        [Column("show")]
        public bool Show { get; set; }
        [Column("earn_currency_remain_time")]
        public int EarnCurrencyRemainTime { get; set; }
    }
}
