/*
 * Business type that adds nothing to the Achievement database row.
 */
namespace EVL.Business
{
    public class Achievement : Models.DB.Achievement
    {
    }
}
