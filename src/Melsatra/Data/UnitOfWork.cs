using System.Collections.Generic;
using System.Linq;
using SQLite4Unity3d;

namespace Melsatra.Data
{
    /// <summary>
    /// Remembers the rows to insert and the rows changed, and writes them in one transaction on
    /// Commit. A row inserted and then changed is written once, by its insert.
    /// </summary>
    public class UnitOfWork : IUnitOfWork
    {
        private readonly SQLiteConnection _connection;
        private readonly List<IDataAccessObject> _insertList = new List<IDataAccessObject>();
        private readonly List<IDataAccessObject> _updateList = new List<IDataAccessObject>();

        public UnitOfWork(SQLiteConnection connection)
        {
            _connection = connection;
        }

        public void Insert(IDataAccessObject row)
        {
            _insertList.Add(row);
        }

        public void Update(IDataAccessObject row)
        {
            if (!_updateList.Contains(row))
            {
                _updateList.Add(row);
            }
        }

        public void Commit()
        {
            _connection.RunInTransaction(() =>
            {
                _insertList.ForEach(x => _connection.Insert(x));
                _updateList.Except(_insertList).ToList().ForEach(x => _connection.Update(x));
            });
            _insertList.Clear();
            _updateList.Clear();
        }
    }
}
