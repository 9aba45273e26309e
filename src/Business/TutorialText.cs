/*
 * A business type with an empty body and no base.
 */
namespace EVL.Business
{
    public class TutorialText
    {
    }
}
