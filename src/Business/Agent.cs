/*
 * A business type with no members of its own.
 */
namespace EVL.Business
{
    public class Agent
    {
    }
}
