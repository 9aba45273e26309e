/*
 * Investment config row type that UserService searches by InvestmentId.
 */
namespace EVL.Business
{
    public class PlayerInvestment : Models.DB.PlayerInvestment
    {
    }
}
