/*
 * Maps the player_investment table, with one row per investment keyed by investment_id and holding
 * its name. SQLite4Unity3d and the JSON seeding in UserService create these rows through the
 * parameterless constructor.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    /// <summary>
    /// Config row of an investment.
    /// </summary>
    [Table("player_investment")]
    public class PlayerInvestment : IDataAccessObject
    {
        public PlayerInvestment()
        {
        }
        [PrimaryKey]
        [Column("investment_id")]
        public int InvestmentId { get; set; }
        [Column("investment_name")]
        public string InvestmentName { get; set; }
    }
}
