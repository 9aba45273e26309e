/*
 * A business type that declares no fields, properties or methods.
 */
namespace EVL.Business
{
    public class InitialConfig
    {
    }
}
