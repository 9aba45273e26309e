namespace Melsatra.Data
{
    /// <summary>
    /// Collects new and changed rows and writes them together.
    /// </summary>
    public interface IUnitOfWork
    {
        void Insert(IDataAccessObject row);
        void Update(IDataAccessObject row);
        void Commit();
    }
}
