/*
 * Henchman config row type that UserService keys by HenchmanId.
 */
namespace EVL.Business
{
    public class Henchman : Models.DB.Henchman
    {
    }
}
