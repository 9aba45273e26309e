/*
 * A business type that has no members of its own yet.
 */
namespace EVL.Business
{
    public class DynamicQuest
    {
    }
}
