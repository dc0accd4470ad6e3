using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.ROL.Definitions.Runtime
{
    /// <summary>
    /// Reads definitions from the tables of Sql/definitions.sql through the IDao of the current
    /// context. Each column fills the member of the same name; a column no member has, or a null
    /// value, leaves the member as it is.
    /// </summary>
    internal static class DefinitionReader
    {
        public static IDao Dao
        {
            get { return AppUtils.CurrentContext.Dao; }
        }

        public static IDaParameter Int(string name, int value)
        {
            return Dao.CreateParameter(name, DbType.Int32, value);
        }

        public static IDaParameter Text(string name, string value)
        {
            return Dao.CreateParameter(name, DbType.String, value);
        }

        public static List<T> List<T>(string sql, params IDaParameter[] parameters) where T : new()
        {
            List<T> result = new List<T>();
            using (IDaReader reader = Dao.ExecuteReader(sql, parameters))
            {
                PropertyInfo[] columns = new PropertyInfo[reader.FieldCount];
                for (int i = 0; i < columns.Length; i++)
                {
                    string name = reader.GetName(i);
                    // ORDER is a reserved word, so the Order member is kept in an OrderKey column.
                    if (string.Equals(name, "OrderKey", StringComparison.OrdinalIgnoreCase))
                        name = "Order";
                    PropertyInfo property = typeof(T).GetProperty(name,
                        BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (property != null && property.CanWrite)
                        columns[i] = property;
                }
                while (reader.Read())
                {
                    T item = new T();
                    for (int i = 0; i < columns.Length; i++)
                    {
                        if (columns[i] != null && !reader.IsDBNull(i))
                            columns[i].SetValue(item, ToType(reader.GetValue(i), columns[i].PropertyType), null);
                    }
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>The first row the query gives, or null when it gives none.</summary>
        public static T One<T>(string sql, params IDaParameter[] parameters) where T : class, new()
        {
            List<T> list = List<T>(sql, parameters);
            return list.Count > 0 ? list[0] : null;
        }

        private static object ToType(object value, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value))
                return value;
            if (type.IsEnum)
                return Enum.ToObject(type, Convert.ToInt32(value));
            if (type == typeof(object))
                return value;
            return Convert.ChangeType(value, type);
        }
    }
}
