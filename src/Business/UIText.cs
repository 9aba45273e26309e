/*
 * UI text row type that UserService keys by UITextName.
 */
namespace EVL.Business
{
    public class UIText : Models.DB.UIText
    {
    }
}
