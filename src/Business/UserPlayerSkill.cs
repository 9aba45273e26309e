/*
 * Player skill row; Load attaches the upgrade that matches its skill and level.
 */
namespace EVL.Business
{
    public class UserPlayerSkill : Models.DB.UserPlayerSkill
    {
        public PlayerSkillUpgrade CurrentPlayerSkillUpgrade { get; set; }
    }
}
