/*
 * Maps the user_mission table. Each row ties a mission id to a spot, with a resource share count,
 * long buy and sell prices, a finish zone and a pending action with its remaining time.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_mission")]
    public class UserMission : IDataAccessObject
    {
        public UserMission()
        {
        }
        /// <summary>
        /// The key is generated, so the same MissionId can occur in more than one row.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_mission_id")]
        public int UserMissionId { get; set; }
        [Column("mission_id")]
        public int MissionId { get; set; }
        [Column("spot")]
        public int Spot { get; set; }
        [Column("resource_share_count")]
        public int ResourceShareCount { get; set; }
        [Column("buy_price")]
        public long BuyPrice { get; set; }
        [Column("sell_price")]
        public long SellPrice { get; set; }
        [Column("finish_zone")]
        public int FinishZone { get; set; }
        [Column("action_type")]
        public string ActionType { get; set; }
        [Column("action_remain_time")]
        public int ActionRemainTime { get; set; }
    }
}
