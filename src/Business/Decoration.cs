/*
 * Decoration row type used by UserService.GetDecoration; it adds no members.
 */
namespace EVL.Business
{
    public class Decoration : Models.DB.Decoration
    {
    }
}
