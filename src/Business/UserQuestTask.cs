/*
 * Business type that adds nothing to the UserQuestTask database row.
 */
namespace EVL.Business
{
    public class UserQuestTask : Models.DB.UserQuestTask
    {
    }
}
