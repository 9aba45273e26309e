/*
 * Maps the user_data table, which holds the player's currency balances, launch and sign-out
 * timestamps, accumulated game time, several countdown timers, gacha counters and purchase flags.
 * Each property is bound to a snake_case column by its attribute.
 */
using SQLite4Unity3d;
using System;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_data")]
    public class UserData : IDataAccessObject
    {
        public UserData()
        {
        }
        /// <summary>
        /// SQLite assigns UserId on insert and SQLite4Unity3d writes it back into the object, so a
        /// new instance can be inserted with UserId left at zero.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_id")]
        public int UserId { get; set; }
        /// <summary>
        /// The four currency balances are long, while OfflineVaultCoin below is an int and is
        /// limited to 2,147,483,647.
        /// </summary>
        [Column("user_coin")]
        public long UserCoin { get; set; }
        [Column("user_gem")]
        public long UserGem { get; set; }
        [Column("user_intel")]
        public long UserIntel { get; set; }
        [Column("user_phase_token")]
        public long UserPhaseToken { get; set; }
        /// <summary>
        /// SQLite has no boolean type, so SQLite4Unity3d stores Inited and RemoveAds as the integer
        /// 0 or 1.
        /// </summary>
        [Column("inited")]
        public bool Inited { get; set; }
        [Column("launch_time")]
        public DateTime LaunchTime { get; set; }
        [Column("launch_version")]
        public string LaunchVersion { get; set; }
        [Column("game_time")]
        public double GameTime { get; set; }
        [Column("sign_out_time")]
        public DateTime SignOutTime { get; set; }
        [Column("start_mission_remain_time")]
        public int StartMissionRemainTime { get; set; }
        [Column("finish_mission_remain_time")]
        public int FinishMissionRemainTime { get; set; }
        [Column("news_remain_time")]
        public int NewsRemainTime { get; set; }
        [Column("henchman_sleep_remain_time")]
        public int HenchmanSleepRemainTime { get; set; }
        [Column("ads_gem_remain_time")]
        public int AdsGemRemainTime { get; set; }
        [Column("offline_vault_coin")]
        public int OfflineVaultCoin { get; set; }
        [Column("gem_gacha_rank_4_count")]
        public int GemGachaRank4Count { get; set; }
        [Column("event_gacha_duplicate_count")]
        public int EventGachaDuplicateCount { get; set; }
        [Column("remove_ads")]
        public bool RemoveAds { get; set; }
        [Column("start_bundle_final_type")]
        public int StartBundleFinalType { get; set; }
        [Column("current_bundle_id")]
        public int CurrentBundleId { get; set; }
    }
}
