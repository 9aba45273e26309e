/*
 * Mail config row type that Load links to the player's mail.
 */
namespace EVL.Business
{
    public class Mail : Models.DB.Mail
    {
    }
}
