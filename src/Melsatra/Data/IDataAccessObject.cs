namespace Melsatra.Data
{
    /// <summary>
    /// Marks a class as a save row.
    /// </summary>
    public interface IDataAccessObject
    {
    }
}
