/*
 * Maps the user_news_record table. Each row logs a news id, the game time it was published, and
 * the henchman id, investment id, investment amount and decoration id attached to it.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_news_record")]
    public class UserNewsRecord : IDataAccessObject
    {
        public UserNewsRecord()
        {
        }
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_news_record_id")]
        public int UserNewsRecordId { get; set; }
        [Column("news_id")]
        public int NewsId { get; set; }
        /// <summary>
        /// Stored as a double, the same type as UserData.GameTime.
        /// </summary>
        [Column("publish_game_time")]
        public double PublishGameTime { get; set; }
        [Column("henchman_id")]
        public int HenchmanId { get; set; }
        [Column("investment_id")]
        public int InvestmentId { get; set; }
        [Column("investment_amount")]
        public long InvestmentAmount { get; set; }
        [Column("decoration_id")]
        public int DecorationId { get; set; }
    }
}
