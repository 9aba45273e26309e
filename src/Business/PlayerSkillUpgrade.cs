/*
 * Skill upgrade row type matched to player skills by id and level.
 */
namespace EVL.Business
{
    public class PlayerSkillUpgrade : Models.DB.PlayerSkillUpgrade
    {
    }
}
