/*
 * Maps query definition objects to table rows by reflection. List builds objects from a reader by
 * matching column names to stored properties, and Insert and Update build column lists and @p_
 * parameters from the same properties. ToDb and FromDb convert values in opposite directions, so
 * both agree on how enums, bools and int arrays are stored. Every call goes through the context's
 * Dao, which is fetched anew on each access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.ROL.Query.DAO
{
    /// <summary>
    /// Reads and writes the query definitions in the tables of Sql/query.sql through the IDao of
    /// the current context. A row's columns are the object's simple members of the same name
    /// (ORDER is reserved, so Order is kept in OrderKey; an int array is kept as "1,2,3"). Column
    /// names are quoted in MySQL's way, since some (Condition) are reserved words.
    /// </summary>
    internal static class QueryDb
    {
        public static IDao Dao
        {
            // The context's Dao is read on every use and never cached, so each call runs against
            // whatever context is current at that moment.
            get { return AppUtils.CurrentContext.Dao; }
        }

        public static IDaParameter Int(string name, int value)
        {
            return Dao.CreateParameter(name, DbType.Int32, value);
        }

        public static IDaParameter Text(string name, string value)
        {
            // A null string becomes DBNull so the column receives SQL NULL rather than failing to
            // bind.
            return Dao.CreateParameter(name, DbType.String, (object)value ?? DBNull.Value);
        }

        private static string Column(PropertyInfo property)
        {
            // Reads and writes share this mapping, so an OrderKey column fills Order when rows are
            // loaded.
            return property.Name == "Order" ? "OrderKey" : property.Name;
        }

        private static bool IsStored(PropertyInfo property)
        {
            // Both directions need get and set, so indexers and read-only or write-only properties
            // are never mapped.
            if (!property.CanRead || !property.CanWrite || property.GetIndexParameters().Length > 0)
                return false;
            Type type = property.PropertyType;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(int[])
                || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(byte[]);
        }

        private static IEnumerable<PropertyInfo> Stored(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(IsStored);
        }

        private static object ToDb(object value)
        {
            if (value == null)
                return DBNull.Value;
            int[] ints = value as int[];
            if (ints != null)
                return string.Join(",", ints);
            if (value.GetType().IsEnum)
                return Convert.ToInt32(value);
            if (value is bool)
                return (bool)value ? 1 : 0;
            return value;
        }

        private static object FromDb(object value, Type type)
        {
            if (type == typeof(int[]))
            {
                string text = Convert.ToString(value);
                return string.IsNullOrEmpty(text) ? new int[0] : text.Split(',').Select(int.Parse).ToArray();
            }
            // A Nullable<int> target is unwrapped to int, so the conversions below work on the
            // underlying type.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value))
                return value;
            if (type.IsEnum)
                return Enum.ToObject(type, Convert.ToInt32(value));
            if (type == typeof(bool))
                return Convert.ToInt32(value) != 0;
            return Convert.ChangeType(value, type);
        }

        public static List<T> List<T>(string sql, params IDaParameter[] parameters) where T : new()
        {
            return List(typeof(T), sql, parameters).Cast<T>().ToList();
        }

        public static List<object> List(Type type, string sql, params IDaParameter[] parameters)
        {
            List<object> result = new List<object>();
            using (IDaReader reader = Dao.ExecuteReader(sql, parameters))
            {
                // Columns are matched to properties once per reader, case-insensitively; a column
                // with no matching property stays null and is skipped for every row.
                PropertyInfo[] columns = new PropertyInfo[reader.FieldCount];
                for (int i = 0; i < columns.Length; i++)
                {
                    string name = reader.GetName(i);
                    columns[i] = Stored(type).FirstOrDefault(p => string.Equals(Column(p), name, StringComparison.OrdinalIgnoreCase));
                }
                while (reader.Read())
                {
                    object item = Activator.CreateInstance(type);
                    for (int i = 0; i < columns.Length; i++)
                    {
                        // A NULL cell leaves the property at the value its parameterless
                        // constructor gave it.
                        if (columns[i] != null && !reader.IsDBNull(i))
                            columns[i].SetValue(item, FromDb(reader.GetValue(i), columns[i].PropertyType), null);
                    }
                    result.Add(item);
                }
            }
            return result;
        }

        public static T One<T>(string sql, params IDaParameter[] parameters) where T : class, new()
        {
            // Every row is still materialised; the result is null when there are none.
            return List<T>(sql, parameters).FirstOrDefault();
        }

        private static IDaParameter Parameter(PropertyInfo property, object item)
        {
            object value = ToDb(property.GetValue(item, null));
            // The type is taken from the converted value: enums and bools arrive here as int, int
            // arrays as string, and null (DBNull) falls to Object.
            DbType type = value is int ? DbType.Int32 : value is string ? DbType.String : value is double ? DbType.Double : value is byte[] ? DbType.Binary : DbType.Object;
            // The name p_ plus the column matches the @p_ placeholders built by Insert and Update.
            return Dao.CreateParameter("p_" + Column(property), type, value);
        }

        /// <summary>Inserts every stored member of item as a row of table.</summary>
        public static void Insert(string table, object item)
        {
            List<PropertyInfo> properties = Stored(item.GetType()).ToList();
            string sql = "INSERT INTO " + table + " (" + string.Join(", ", properties.Select(p => "`" + Column(p) + "`"))
                + ") VALUES (" + string.Join(", ", properties.Select(p => "@p_" + Column(p))) + ")";
            Dao.ExecuteNonQuery(sql, properties.Select(p => Parameter(p, item)).ToArray());
        }

        /// <summary>Writes every stored member of item to the row whose key column matches.</summary>
        public static int Update(string table, string key, object item)
        {
            List<PropertyInfo> properties = Stored(item.GetType()).ToList();
            // The key is compared to column names case-sensitively; First throws if no stored
            // property maps to it.
            PropertyInfo keyProperty = properties.First(p => Column(p) == key);
            StringBuilder sql = new StringBuilder("UPDATE " + table + " SET ");
            // The key column is left out of SET but keeps its parameter, which the WHERE clause
            // uses.
            sql.Append(string.Join(", ", properties.Where(p => p != keyProperty).Select(p => "`" + Column(p) + "` = @p_" + Column(p))));
            sql.Append(" WHERE " + key + " = @p_" + key);
            return Dao.ExecuteNonQuery(sql.ToString(), properties.Select(p => Parameter(p, item)).ToArray());
        }

        public static int Delete(string table, string column, int value)
        {
            return Dao.ExecuteNonQuery("DELETE FROM " + table + " WHERE " + column + " = @v", Int("v", value));
        }

        /// <summary>The next free id of a table: one more than its largest.</summary>
        public static int NextId(string table, string key)
        {
            // COALESCE makes an empty table yield 0, so its first id is 1; a largest id of 7 gives
            // 8.
            object max = Dao.ExecuteScalar("SELECT COALESCE(MAX(" + key + "), 0) FROM " + table);
            return Convert.ToInt32(max) + 1;
        }
    }
}
