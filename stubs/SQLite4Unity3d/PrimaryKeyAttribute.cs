// Stand-in for the SQLite4Unity3d ORM: marks the primary key column of a row.
using System;

namespace SQLite4Unity3d
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }
}
