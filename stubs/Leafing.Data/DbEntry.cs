// Stand-in for DbEntry.Net's Leafing.Data, working on SQLite through Microsoft.Data.Sqlite.
// Connection strings come from the environment on each call: LEAFING_DATABASE for the default
// context, LEAFING_<CONTEXT>_DATABASE for a model's [DbContext]; unset, <CONTEXT>.db here.
using Leafing.Data.Definition;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Leafing.Data
{
    /// <summary>A where clause; its values are bound as @p0, @p1, ... in order.</summary>
    public class Condition
    {
        public Condition(string sql, params object[] values)
        {
            Sql = sql;
            Values = values;
        }

        public string Sql { get; }
        public object[] Values { get; }
    }

    /// <summary>An order-by clause such as "WORKORDER DESC".</summary>
    public class OrderBy
    {
        public OrderBy(string sql) { Sql = sql; }
        public string Sql { get; }
    }

    /// <summary>The rows of T's table that match a condition, in an order.</summary>
    public class Query<T> where T : class, IDbObject, new()
    {
        private Condition _where;
        private OrderBy _order;

        public Query<T> Where(Condition condition) { _where = condition; return this; }

        public Query<T> OrderBy(OrderBy order) { _order = order; return this; }

        public List<T> Select()
        {
            var sql = $"SELECT * FROM {DbEntry.TableOf(typeof(T))} WHERE {_where.Sql}";
            if (_order != null) sql += " ORDER BY " + _order.Sql;
            return DbEntry.ExecuteList<T>(sql, _where.Values);
        }
    }

    /// <summary>Runs SQL on one database context.</summary>
    public class DataProvider
    {
        private readonly string _context;

        public DataProvider(string context) { _context = context; }

        internal SqliteCommand Command(string sql, object[] values, Type model = null)
        {
            var name = _context == null ? "LEAFING_DATABASE" : $"LEAFING_{_context}_DATABASE";
            var connection = new SqliteConnection(Environment.GetEnvironmentVariable(name)
                ?? $"Data Source={_context ?? "DEFAULT"}.db");
            connection.Open();
            var command = connection.CreateCommand();
            if (model != null)
            {
                command.CommandText = CreateTable(model);
                command.ExecuteNonQuery();
            }
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        private static string CreateTable(Type model)
        {
            var columns = model.GetProperties().Select(p =>
            {
                var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                var column = p.Name + (type == typeof(string) ? " TEXT" : type == typeof(DateTime) ? " DATETIME" : " NUMERIC");
                if (p.IsDefined(typeof(DbKeyAttribute))) column += " PRIMARY KEY";
                if (p.GetCustomAttribute<IndexAttribute>()?.UNIQUE == true) column += " UNIQUE";
                if (type == typeof(string) && !p.IsDefined(typeof(AllowNullAttribute))) column += " NOT NULL";
                return column;
            });
            return $"CREATE TABLE IF NOT EXISTS {DbEntry.TableOf(model)} ({string.Join(", ", columns)})";
        }

        public DataSet ExecuteDataset(string sql)
        {
            using var command = Command(sql, Array.Empty<object>());
            using var connection = command.Connection;
            using var reader = command.ExecuteReader();
            var table = new DataTable();
            for (int i = 0; i < reader.FieldCount; i++) table.Columns.Add(reader.GetName(i), typeof(object));
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                table.Rows.Add(row);
            }
            var set = new DataSet();
            set.Tables.Add(table);
            return set;
        }

        public int ExecuteNonQuery(string sql) => ExecuteNonQuery(sql, Array.Empty<object>());

        internal int ExecuteNonQuery(string sql, object[] values, Type model = null)
        {
            using var command = Command(sql, values, model);
            using var connection = command.Connection;
            return command.ExecuteNonQuery();
        }
    }

    /// <summary>Reads and writes models, each in its own context's database.</summary>
    public static class DbEntry
    {
        public static DataProvider Provider => new DataProvider(null);

        internal static string TableOf(Type model) => model.GetCustomAttribute<DbTableAttribute>().Name;

        private static DataProvider ProviderOf(Type model)
            => new DataProvider(model.GetCustomAttribute<DbContextAttribute>()?.Name);

        public static Query<T> From<T>() where T : class, IDbObject, new() => new Query<T>();

        public static T GetObject<T>(Condition condition) where T : class, IDbObject, new()
            => From<T>().Where(condition).Select().FirstOrDefault();

        public static List<T> ExecuteList<T>(string sql, params object[] values) where T : class, IDbObject, new()
        {
            using var command = ProviderOf(typeof(T)).Command(sql, values, typeof(T));
            using var connection = command.Connection;
            using var reader = command.ExecuteReader();
            var list = new List<T>();
            while (reader.Read())
            {
                var obj = new T();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    var property = typeof(T).GetProperty(reader.GetName(i));
                    if (property == null || reader.IsDBNull(i)) continue;
                    var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    property.SetValue(obj, Convert.ChangeType(reader.GetValue(i), type, CultureInfo.InvariantCulture));
                }
                list.Add(obj);
            }
            return list;
        }

        public static void Insert(IDbObject obj)
        {
            var model = obj.GetType();
            var properties = model.GetProperties();
            var columns = string.Join(", ", properties.Select(p => p.Name));
            var names = string.Join(", ", properties.Select((p, i) => "@p" + i));
            ProviderOf(model).ExecuteNonQuery($"INSERT INTO {TableOf(model)} ({columns}) VALUES ({names})",
                properties.Select(p => p.GetValue(obj)).ToArray(), model);
        }

        public static void Delete(IDbObject obj)
        {
            var model = obj.GetType();
            var key = model.GetProperties().First(p => p.IsDefined(typeof(DbKeyAttribute)));
            ProviderOf(model).ExecuteNonQuery($"DELETE FROM {TableOf(model)} WHERE {key.Name} = @p0",
                new[] { key.GetValue(obj) }, model);
        }
    }
}
