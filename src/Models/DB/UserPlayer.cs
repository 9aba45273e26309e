/*
 * Maps the user_player table. Each row holds a player name string, a character id and a pending
 * action with its remaining time, keyed by an id generated on insert.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_player")]
    public class UserPlayer : IDataAccessObject
    {
        public UserPlayer()
        {
        }
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_player_id")]
        public int UserPlayerId { get; set; }
        [Column("player_name")]
        public string PlayerName { get; set; }
        [Column("player_character_id")]
        public int PlayerCharacterId { get; set; }
        [Column("action_type")]
        public string ActionType { get; set; }
        [Column("action_remain_time")]
        public int ActionRemainTime { get; set; }
    }
}
