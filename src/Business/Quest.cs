/*
 * A business type that declares nothing beyond its name.
 */
namespace EVL.Business
{
    public class Quest
    {
    }
}
