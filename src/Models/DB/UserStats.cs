/*
 * Maps the user_stats table of per-user counters and flags. These cover a tutorial string,
 * retention and payment flags, gems gained from several sources, gems and coins spent, henchman
 * profit and loss, success and fail counts, gacha and duplicate counts, video views and several
 * one-time flags. Each property is bound to its column by an attribute, so column names can differ
 * from property names.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_stats")]
    public class UserStats : IDataAccessObject
    {
        public UserStats()
        {
        }
        /// <summary>
        /// The key column is named user_stats, the same as the table, and SQLite assigns its value
        /// on insert.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_stats")]
        public int UserStatsId { get; set; }
        /// <summary>
        /// Tutorial is a string column, so any tutorial state is kept as text and may be null.
        /// </summary>
        [Column("tutorial")]
        public string Tutorial { get; set; }
        [Column("retained")]
        public bool Retained { get; set; }
        [Column("paid")]
        public bool Paid { get; set; }
        [Column("gems_bought")]
        public int GemsBought { get; set; }
        [Column("phase_token_bought")]
        public int PhaseTokenBought { get; set; }
        [Column("mail_with_video_gems")]
        public int MailWithVideoGems { get; set; }
        [Column("mail_without_video_gems")]
        public int MailWithoutVideoGems { get; set; }
        [Column("evil_leader_gems")]
        public int EvilLeaderGems { get; set; }
        [Column("achievement_gems")]
        public int AchievementGems { get; set; }
        [Column("make_it_rain_gem_spent")]
        public int MakeItRainGemSpent { get; set; }
        [Column("power_of_holding_gem_spent")]
        public int PowerOfHoldingGemSpent { get; set; }
        [Column("skill_refresh_gem_spent")]
        public int SkillRefreshGemSpent { get; set; }
        /// <summary>
        /// The coin totals DecorationCoinSpent, HenchmanCoinProfit, HenchmanCoinLoss and
        /// HenchmanUpgradeCoinsSpent are long. The gem totals are int and are limited to
        /// 2,147,483,647.
        /// </summary>
        [Column("decoration_coin_spent")]
        public long DecorationCoinSpent { get; set; }
        /// <summary>
        /// The column is spelled decoration_gem_spend while the property name ends in Spent, so raw
        /// SQL queries must use the column spelling.
        /// </summary>
        [Column("decoration_gem_spend")]
        public int DecorationGemSpent { get; set; }
        [Column("henchman_coin_profit")]
        public long HenchmanCoinProfit { get; set; }
        [Column("henchman_coin_loss")]
        public long HenchmanCoinLoss { get; set; }
        [Column("henchman_gem_profit")]
        public int HenchmanGemProfit { get; set; }
        [Column("henchman_gem_loss")]
        public int HenchmanGemLoss { get; set; }
        [Column("henchman_upgrade_coins_spent")]
        public long HenchmanUpgradeCoinsSpent { get; set; }
        [Column("evil_leader_success_count")]
        public int EvilLeaderSuccessCount { get; set; }
        [Column("evil_leader_fail_count")]
        public int EvilLeaderFailCount { get; set; }
        [Column("stock_sell_count")]
        public int StockSellCount { get; set; }
        [Column("resource_sell_count")]
        public int ResourceSellCount { get; set; }
        [Column("henchman_coin_gacha_count")]
        public int HenchmanCoinGachaCount { get; set; }
        [Column("henchman_gem_gacha_count")]
        public int HenchmanGemGachaCount { get; set; }
        [Column("henchman_coin_duplicate_count")]
        public int HenchmanCoinDuplicateCount { get; set; }
        [Column("henchman_gem_duplicate_count")]
        public int HenchmanGemDuplicateCount { get; set; }
        [Column("video_views")]
        public int VideoViews { get; set; }
        [Column("no_pay_leave_count")]
        public int NoPayLeaveCount { get; set; }
        [Column("recover_gem_count")]
        public int RecoverGemCount { get; set; }
        [Column("recommend_henchman_gem_count")]
        public int RecommendHenchmanGemCount { get; set; }
        [Column("max_player_investment_profit")]
        public long MaxPlayerInvestmentProfit { get; set; }
        /// <summary>
        /// StarterPackBought, RateUsPopup, FBFollowGem and the other booleans are stored as the
        /// integer 0 or 1.
        /// </summary>
        [Column("starter_pack_bought")]
        public bool StarterPackBought { get; set; }
        [Column("rate_us_popup")]
        public bool RateUsPopup { get; set; }
        [Column("success_trade")]
        public int SuccessTrade { get; set; }
        [Column("fb_follow_gem")]
        public bool FBFollowGem { get; set; }
    }
}
