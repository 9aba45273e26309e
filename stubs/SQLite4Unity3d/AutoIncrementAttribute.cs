// Stand-in for the SQLite4Unity3d ORM: marks the key column of a row that SQLite numbers itself.
using System;

namespace SQLite4Unity3d
{
    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }
}
