/*
 * A business type that declares no members or base class.
 */
namespace EVL.Business
{
    public class GeneralConfig
    {
    }
}
