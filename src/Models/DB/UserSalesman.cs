/*
 * Maps the user_salesman table. Each row holds a decoration id, a pending action with its
 * remaining time and a float discount, keyed by a generated id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_salesman")]
    public class UserSalesman : IDataAccessObject
    {
        public UserSalesman()
        {
        }
        [PrimaryKey]
        [AutoIncrement]
        [Column("user_salesman_id")]
        public int UserSalesmanId { get; set; }
        [Column("decoration_id")]
        public int DecorationId { get; set; }
        [Column("action_type")]
        public string ActionType { get; set; }
        [Column("action_remain_time")]
        public int ActionRemainTime { get; set; }
        [Column("discount")]
        public float Discount { get; set; }
    }
}
