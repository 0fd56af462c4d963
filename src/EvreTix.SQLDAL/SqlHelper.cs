/*
 * Runs parameterized SQL against the SQLite database named by the Connection string and maps rows
 * onto model classes by reflection. Each call opens and closes its own connection, so calls never
 * share a transaction. Parameters travel as a flat name, value, name, value array. GetList and
 * GetModel copy columns into properties of the same name, and Insert and Update build their column
 * lists from a model's properties.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using EvreTix.Common;
using Mono.Data.Sqlite;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问：所有业务类经此访问 SQLite 数据库（连接串 Connection）
    /// </summary>
    public static class SqlHelper
    {
        private static string ConnStr
        {
            // Read on every use; a missing Connection entry throws a NullReferenceException.
            get { return ConfigurationManager.ConnectionStrings["Connection"].ConnectionString; }
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] nameValues)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            // Steps by two over name, value pairs, and a trailing name with no value is ignored:
            // {"@id", 5, "@x"} binds only @id.
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                object value = nameValues[i + 1];
                if (value is DateTime)
                {
                    // DateTime values are bound as text in this sortable layout, which Period's >=
                    // and < comparisons rely on.
                    value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
                }
                cmd.Parameters.AddWithValue((string)nameValues[i], value ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>
        /// 执行语句，参数按 名称,值 成对给出，返回影响行数
        /// </summary>
        public static int ExecuteNonQuery(string sql, params object[] nameValues)
        {
            using (SqliteConnection conn = new SqliteConnection(ConnStr))
            {
                conn.Open();
                return Command(conn, sql, nameValues).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 查询为表
        /// </summary>
        public static DataTable ExecuteTable(string sql, params object[] nameValues)
        {
            using (SqliteConnection conn = new SqliteConnection(ConnStr))
            {
                conn.Open();
                DataTable dt = new DataTable();
                using (IDataReader reader = Command(conn, sql, nameValues).ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        dt.Columns.Add(reader.GetName(i), typeof(object));
                    }
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        for (int i = 0; i < values.Length; i++)
                        {
                            // SQL NULL is stored as null rather than DBNull; DataConverter then
                            // turns it into 0 or the current time.
                            values[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        }
                        dt.Rows.Add(values);
                    }
                }
                return dt;
            }
        }

        /// <summary>
        /// 查询为实体列表，列按属性名对应
        /// </summary>
        public static List<T> GetList<T>(string sql, params object[] nameValues) where T : new()
        {
            List<T> list = new List<T>();
            foreach (DataRow dr in ExecuteTable(sql, nameValues).Rows)
            {
                T model = new T();
                foreach (PropertyInfo p in typeof(T).GetProperties())
                {
                    // Column names match properties regardless of case, so the alias userid fills
                    // a UserId property; columns with no matching property are skipped.
                    if (!dr.Table.Columns.Contains(p.Name))
                        continue;
                    object v = dr[p.Name];
                    // Only int, double, float and DateTime are converted; any other property type
                    // is given the value as a string, and null stays null.
                    if (p.PropertyType == typeof(int)) p.SetValue(model, DataConverter.CLng(v), null);
                    else if (p.PropertyType == typeof(double)) p.SetValue(model, DataConverter.CDouble(v), null);
                    else if (p.PropertyType == typeof(float)) p.SetValue(model, (float)DataConverter.CDouble(v), null);
                    else if (p.PropertyType == typeof(DateTime)) p.SetValue(model, DataConverter.CDate(v), null);
                    else p.SetValue(model, v == null ? null : v.ToString(), null);
                }
                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// 查询单个实体，查无则返回空实体
        /// </summary>
        public static T GetModel<T>(string sql, params object[] nameValues) where T : new()
        {
            // A new T is built on every call. With no rows it is returned with its fields at zero
            // or null; with several rows, the first one wins.
            return GetList<T>(sql, nameValues).DefaultIfEmpty(new T()).First();
        }

        private static object[] Values(object model, string except)
        {
            // A null except excludes nothing, because Equals(null) is false; names and values stay
            // paired, so property order does not matter.
            return model.GetType().GetProperties()
                .Where(p => !p.Name.Equals(except, StringComparison.OrdinalIgnoreCase))
                .SelectMany(p => new object[] { "@" + p.Name, p.GetValue(model, null) }).ToArray();
        }

        /// <summary>
        /// 插入实体（自增主键 key 除外，无自增主键时 key 为 null），返回新 ID
        /// </summary>
        public static int Insert(string table, object model, string key)
        {
            object[] values = Values(model, key);
            string[] names = values.Where((v, i) => i % 2 == 0).Cast<string>().ToArray();
            // Example for M_Regsterapi with key Id: INSERT INTO Regsterapi (Userid,Pageid,Url)
            // VALUES (@Userid,@Pageid,@Url); SELECT last_insert_rowid();
            string sql = "INSERT INTO " + table + " (" + string.Join(",", names.Select(n => n.Substring(1))) + ") VALUES (" + string.Join(",", names) + "); SELECT last_insert_rowid();";
            return DataConverter.CLng(ExecuteTable(sql, values).Rows[0][0]);
        }

        /// <summary>
        /// 按主键 key 修改实体，返回是否成功
        /// </summary>
        public static bool Update(string table, object model, string key)
        {
            object[] values = Values(model, key);
            string sets = string.Join(",", values.Where((v, i) => i % 2 == 0).Cast<string>().Select(n => n.Substring(1) + "=" + n));
            // GetProperty matches key exactly, including case, while Values excludes it ignoring
            // case; a key with no exact property throws here.
            object id = model.GetType().GetProperty(key).GetValue(model, null);
            return ExecuteNonQuery("UPDATE " + table + " SET " + sets + " WHERE " + key + "=@key", values.Concat(new object[] { "@key", id }).ToArray()) > 0;
        }

        /// <summary>
        /// 时段条件：1 当天；7 自 time 起 7 天；-2 自 time 起一月；-1 自 time 起一年；其它不限
        /// </summary>
        public static string Period(string column, int day, DateTime time, List<object> nameValues)
        {
            DateTime start = time.Date;
            DateTime end;
            switch (day)
            {
                case 1: end = start.AddDays(1); break;
                case 7: end = start.AddDays(7); break;
                // AddMonths clamps the day, so a window starting on the 31st ends on the 30th when
                // the next month has 30 days.
                case -2: end = start.AddMonths(1); break;
                case -1: end = start.AddYears(1); break;
                default: return "";
            }
            // Appends to the caller's list, so the caller must convert it to an array only after
            // this call.
            nameValues.AddRange(new object[] { "@start", start, "@end", end });
            return " AND " + column + ">=@start AND " + column + "<@end";
        }
    }
}
