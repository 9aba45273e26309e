/*
 * A business type with no fields, properties or methods.
 */
namespace EVL.Business
{
    public class QuestTaskType
    {
    }
}
