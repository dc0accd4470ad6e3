/*
 * Stores per-user profile entries in ROL_PROFILE through the data access object of whatever
 * context is current. QueryProfile returns null when no row matches. Otherwise it decodes the
 * stored text in one of two ways: from a Base64 BinaryFormatter payload, or by converting the text
 * to T. SaveProfile encodes contents the same two ways, counts the matching rows, and then updates
 * or inserts. QueryProfiles reads several sections in one query and returns their raw text by
 * section.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.ROL.Profile
{
    /// <summary>
    /// 用户配置服务：在当前上下文（AppUtils.CurrentContext）的数据库中读写 ROL_PROFILE，
    /// 每个用户的每个配置节一行。
    /// </summary>
    public class ProfileServices : IProfileServices
    {
        private const string TableName = "ROL_PROFILE";

        /// <summary>
        /// Read on every access, so each call uses the context that is current at that moment
        /// rather than one captured earlier.
        /// </summary>
        private static IDao Dao
        {
            get { return AppUtils.CurrentContext.Dao; }
        }

        public ProfileDef<T> QueryProfile<T>(ProfileDef<T> profileDef)
        {
            IDao dao = Dao;
            object value = dao.ExecuteScalar(
                "SELECT P_CONTENTS FROM " + TableName + " WHERE P_USERID = :userid AND P_SECTION = :section",
                dao.CreateParameter("userid", DbType.Int32, profileDef.UserID),
                dao.CreateParameter("section", DbType.String, profileDef.Section));
            // A null scalar means no saved row. A DBNull means a saved row with empty contents,
            // which still yields a ProfileDef whose Contents is default(T).
            if (value == null)
            {
                return null;
            }
            string text = value is DBNull ? null : value.ToString();
            return new ProfileDef<T>
            {
                UserID = profileDef.UserID,
                Section = profileDef.Section,
                IsSerialize = profileDef.IsSerialize,
                Contents = profileDef.IsSerialize ? Deserialize<T>(text) : FromText<T>(text)
            };
        }

        public void SaveProfile<T>(ProfileDef<T> profileDef)
        {
            IDao dao = Dao;
            // Text mode saves the invariant-culture form, e.g. 1.5 is stored as "1.5" under any
            // thread culture, which matches the invariant parse in FromText.
            string contents = profileDef.IsSerialize ? Serialize(profileDef.Contents) : Convert.ToString(profileDef.Contents, CultureInfo.InvariantCulture);
            IDaParameter userId = dao.CreateParameter("userid", DbType.Int32, profileDef.UserID);
            IDaParameter section = dao.CreateParameter("section", DbType.String, profileDef.Section);
            IDaParameter value = dao.CreateParameter("contents", DbType.String, contents);
            object count = dao.ExecuteScalar(
                "SELECT COUNT(*) FROM " + TableName + " WHERE P_USERID = :userid AND P_SECTION = :section", userId, section);
            // An existing row is overwritten, otherwise a new one is inserted. The count and the
            // write run as two separate statements.
            string sql = Convert.ToInt32(count) > 0
                ? "UPDATE " + TableName + " SET P_CONTENTS = :contents WHERE P_USERID = :userid AND P_SECTION = :section"
                : "INSERT INTO " + TableName + " (P_USERID, P_SECTION, P_CONTENTS) VALUES (:userid, :section, :contents)";
            dao.ExecuteNonQuery(sql, userId, section, value);
        }

        public Dictionary<string, object> QueryProfiles(int userId, IList<string> sections)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            if (sections == null || sections.Count == 0)
            {
                return result;
            }
            IDao dao = Dao;
            List<IDaParameter> parameters = new List<IDaParameter>();
            parameters.Add(dao.CreateParameter("userid", DbType.Int32, userId));
            StringBuilder sql = new StringBuilder("SELECT P_SECTION, P_CONTENTS FROM " + TableName + " WHERE P_USERID = :userid AND P_SECTION IN (");
            for (int i = 0; i < sections.Count; i++)
            {
                // Each section gets its own parameter, so three sections give IN (:s0, :s1, :s2).
                sql.Append(i == 0 ? ":s" : ", :s").Append(i);
                parameters.Add(dao.CreateParameter("s" + i, DbType.String, sections[i]));
            }
            sql.Append(")");
            using (IDaReader reader = dao.ExecuteReader(sql.ToString(), parameters.ToArray()))
            {
                while (reader.Read())
                {
                    // If a section comes back twice, the last row read wins. Contents are returned
                    // as plain text and are never deserialized, even for sections saved with
                    // IsSerialize.
                    result[reader.GetString(0)] = reader.IsDBNull(1) ? null : reader.GetValue(1).ToString();
                }
            }
            return result;
        }

        private static T FromText<T>(string text)
        {
            if (text == null)
            {
                return default(T);
            }
            // Object and string receive the text unchanged. Other types go through
            // Convert.ChangeType, so "42" becomes 42 for int, and text that cannot be converted
            // throws.
            if (typeof(T) == typeof(object) || typeof(T) == typeof(string))
            {
                return (T)(object)text;
            }
            return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }

        private static string Serialize(object contents)
        {
            if (contents == null)
            {
                return null;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                // The serialized bytes are stored as Base64 so they fit the string column;
                // Deserialize undoes both steps in reverse.
                new BinaryFormatter().Serialize(stream, contents);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        private static T Deserialize<T>(string text)
        {
            if (text == null)
            {
                return default(T);
            }
            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(text)))
            {
                return (T)new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
