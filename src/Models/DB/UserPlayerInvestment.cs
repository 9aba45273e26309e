/*
 * Maps the user_player_investment table. Each row tracks one investment id's share count, buy
 * price, four chart price points, current price, refresh countdown, current pattern with its
 * remaining count, an unlocked flag and a news id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_player_investment")]
    public class UserPlayerInvestment : IDataAccessObject
    {
        public UserPlayerInvestment()
        {
        }
        /// <summary>
        /// The key is generated, and nothing here makes InvestmentId unique.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_player_investment_id")]
        public int UserPlayerInvestmentId { get; set; }
        [Column("investment_id")]
        public int InvestmentId { get; set; }
        [Column("share_count")]
        public int ShareCount { get; set; }
        /// <summary>
        /// The prices are float. SQLite4Unity3d stores them in SQLite REAL columns, which hold
        /// doubles, so a float is widened on write and reads back as the same value.
        /// </summary>
        [Column("buy_price")]
        public float BuyPrice { get; set; }
        [Column("chart_price_1")]
        public float ChartPrice1 { get; set; }
        [Column("chart_price_2")]
        public float ChartPrice2 { get; set; }
        [Column("chart_price_3")]
        public float ChartPrice3 { get; set; }
        [Column("chart_price_4")]
        public float ChartPrice4 { get; set; }
        [Column("current_price")]
        public float CurrentPrice { get; set; }
        [Column("remain_refresh_time")]
        public int RemainRefreshTime { get; set; }
        [Column("current_pattern")]
        public int CurrentPattern { get; set; }
        [Column("remain_pattern_count")]
        public int RemainPatternCount { get; set; }
        [Column("unlocked")]
        public bool Unlocked { get; set; }
        [Column("news_id")]
        public int NewsId { get; set; }
    }
}
