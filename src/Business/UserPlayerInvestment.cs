/*
 * Business type that adds nothing to its player investment database row.
 */
namespace EVL.Business
{
    public class UserPlayerInvestment : Models.DB.UserPlayerInvestment
    {
    }
}
