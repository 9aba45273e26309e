namespace Melsatra.AdsService
{
    /// <summary>
    /// The ads service, which only a field names.
    /// </summary>
    public interface IAdsService
    {
    }
}
