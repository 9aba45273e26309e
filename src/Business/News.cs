/*
 * News config row type that UserService attaches to news records.
 */
namespace EVL.Business
{
    public class News : Models.DB.News
    {
    }
}
