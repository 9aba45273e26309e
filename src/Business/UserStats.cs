/*
 * Stats row type whose counters UpdateStatsAction changes by property name.
 */
namespace EVL.Business
{
    public class UserStats : Models.DB.UserStats
    {
    }
}
