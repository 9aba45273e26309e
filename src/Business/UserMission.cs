/*
 * User mission row type; Load picks the "Buy" and "Sell" rows.
 */
namespace EVL.Business
{
    public class UserMission : Models.DB.UserMission
    {
    }
}
