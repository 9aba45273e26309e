/*
 * A business type that declares no members of its own.
 */
namespace EVL.Business
{
    public class RushGemConfig
    {
    }
}
