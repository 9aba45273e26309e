// Stand-in for the SQLite4Unity3d ORM: maps the [Column] properties of a [Table] row to a SQLite
// table and hands the SQL on to Microsoft.Data.Sqlite, every value as a parameter.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;

namespace SQLite4Unity3d
{
    public class SQLiteConnection
    {
        private readonly SqliteConnection _connection;

        public SQLiteConnection(string databasePath)
        {
            _connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = databasePath }.ToString());
            _connection.Open();
        }

        public void CreateTable<T>()
        {
            CreateTable(typeof(T));
        }

        /// <summary>
        /// An existing table is left unchanged here, whereas sqlite-net's CreateTable also adds the
        /// columns the class has gained since.
        /// </summary>
        public void CreateTable(Type type)
        {
            var columns = Columns(type).Select(x => Quote(ColumnName(x)) + " " + SqlType(x.PropertyType)
                + (x.IsDefined(typeof(PrimaryKeyAttribute)) ? " primary key" : string.Empty)
                + (x.IsDefined(typeof(AutoIncrementAttribute)) ? " autoincrement" : string.Empty));
            Execute("create table if not exists " + Quote(TableName(type)) + " (" + string.Join(", ", columns) + ")");
        }

        /// <summary>
        /// Reads every row into a list at once here, whereas sqlite-net returns a lazily run,
        /// queryable TableQuery&lt;T&gt;.
        /// </summary>
        public List<T> Table<T>() where T : new()
        {
            List<PropertyInfo> columns = Columns(typeof(T)).ToList();
            var rows = new List<T>();
            using (SqliteCommand command = Command("select " + string.Join(", ", columns.Select(x => Quote(ColumnName(x)))) + " from " + Quote(TableName(typeof(T)))))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var row = new T();
                    for (int i = 0; i < columns.Count; i++)
                    {
                        columns[i].SetValue(row, FromSql(reader.GetValue(i), columns[i].PropertyType));
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        public int Insert(object row)
        {
            List<PropertyInfo> columns = Columns(row.GetType()).Where(x => !x.IsDefined(typeof(AutoIncrementAttribute))).ToList();
            int count = Execute("insert into " + Quote(TableName(row.GetType())) + " (" + string.Join(", ", columns.Select(x => Quote(ColumnName(x))))
                + ") values (" + string.Join(", ", columns.Select((x, i) => "@p" + i)) + ")", columns.Select(x => x.GetValue(row)).ToArray());
            PropertyInfo key = Columns(row.GetType()).FirstOrDefault(x => x.IsDefined(typeof(AutoIncrementAttribute)));
            if (key != null)
            {
                using (SqliteCommand command = Command("select last_insert_rowid()"))
                {
                    key.SetValue(row, Convert.ChangeType(command.ExecuteScalar(), key.PropertyType));
                }
            }
            return count;
        }

        public int Update(object row)
        {
            // Without a [PrimaryKey] property, the last [Column] property becomes the where key
            // here, whereas sqlite-net throws for a type with no primary key.
            List<PropertyInfo> columns = Columns(row.GetType()).OrderBy(x => x.IsDefined(typeof(PrimaryKeyAttribute))).ToList();
            return Execute("update " + Quote(TableName(row.GetType())) + " set " + string.Join(", ", columns.Take(columns.Count - 1).Select((x, i) => Quote(ColumnName(x)) + " = @p" + i))
                + " where " + Quote(ColumnName(columns.Last())) + " = @p" + (columns.Count - 1), columns.Select(x => x.GetValue(row)).ToArray());
        }

        /// <summary>
        /// Uses a plain begin and commit, so a nested call fails here, whereas sqlite-net nests
        /// transactions through savepoints.
        /// </summary>
        public void RunInTransaction(Action action)
        {
            Execute("begin");
            try
            {
                action();
                Execute("commit");
            }
            catch
            {
                Execute("rollback");
                throw;
            }
        }

        public void Close()
        {
            _connection.Close();
        }

        private int Execute(string sql, params object[] values)
        {
            using (SqliteCommand command = Command(sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        private SqliteCommand Command(string sql, params object[] values)
        {
            SqliteCommand command = _connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i] is DateTime time ? time.Ticks : values[i] ?? DBNull.Value);
            }
            return command;
        }

        private static object FromSql(object value, Type type)
        {
            if (value is DBNull)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            return type == typeof(DateTime) ? new DateTime(Convert.ToInt64(value)) : Convert.ChangeType(value, type);
        }

        /// <summary>
        /// Only [Column] properties are mapped here, whereas sqlite-net maps every public property
        /// not marked [Ignore].
        /// </summary>
        private static IEnumerable<PropertyInfo> Columns(Type type)
        {
            return type.GetProperties().Where(x => x.IsDefined(typeof(ColumnAttribute)));
        }

        private static string TableName(Type type)
        {
            return type.GetCustomAttribute<TableAttribute>(true).Name;
        }

        private static string ColumnName(PropertyInfo property)
        {
            return property.GetCustomAttribute<ColumnAttribute>().Name;
        }

        private static string SqlType(Type type)
        {
            return type == typeof(float) || type == typeof(double) ? "real" : type == typeof(string) ? "text" : "integer";
        }

        private static string Quote(string name)
        {
            return "\"" + name + "\"";
        }
    }
}
