/*
 * User achievement row type that UserService keys by AchievementType.
 */
namespace EVL.Business
{
    public class UserAchievement : Models.DB.UserAchievement
    {
    }
}
