/*
 * Turns Oracle dictionary strings into platform values: a column type name into a DataType, an
 * index type name into an OracleIndexType, and status text into VALID or UNIQUE checks. All
 * methods are static and share no state, and the current owner is simply the DAO's UserId.
 */
using System;
using System.Linq;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO
{
    public class Commonage
    {
        #region OracleCommon
        /// <summary>
        /// 为ORACLE基层转换数据类型
        /// </summary>
        /// <param name="dbDatatype">数据库类型</param>    
        /// <param name="columnSize">字段尺寸</param>  
        /// <returns>平台支持的数据支持</returns>
        public static DataType GetOracleDatatype(string dbDatatype, int columnSize)
        {
            // Null or empty input returns Unknown before ToLower is reached, so a null never
            // throws here.
            if (string.IsNullOrEmpty(dbDatatype))
            {
                return DataType.Unknown;
            }

            // Matching ignores case: VARCHAR2 and varchar2 both reach the varchar2 case.
            string dbDatatypeLower = dbDatatype.ToLower();

            //timestamp(6)数据类型,因为是亿的存在变种问题导致,所以要特殊处理下
            if (dbDatatypeLower.StartsWith("timestamp(") && dbDatatypeLower.Contains(")") && (dbDatatypeLower.IndexOf(")") - dbDatatypeLower.IndexOf("(")) > 0)
            {
                dbDatatypeLower = "timestamp";
            }

            // Names with no case, such as char or binary_float, leave this as default(DataType),
            // the enum's zero value; number maps to Double whatever its precision.
            DataType dataType = default(DataType);

            switch (dbDatatypeLower)
            {
                case "varchar2":
                    dataType = DataType.String;
                    break;
                case "nvarchar2":
                    dataType = DataType.String;
                    break;
                case "number":
                    dataType = DataType.Double;
                    break;
                case "date":
                    dataType = DataType.Date;
                    break;
                case "blob":
                    dataType = DataType.Blob;
                    break;
                case "clob":
                    dataType = DataType.LongText;
                    break;
                case "raw":
                    dataType = DataType.Guid;
                    break;
                case "binary_double":
                    dataType = DataType.Float;
                    break;
                case "timestamp":
                    dataType = DataType.Timestamp;
                    break;

            }
            return dataType;
        }

        /// <summary>
        /// 为ORACLE基层转换数据索引类型
        /// </summary>
        /// <param name="indexType">索引类型</param>
        /// <returns>平台支持的索引类型</returns>
        public static OracleIndexType GetOracleIndexType(string indexType)
        {
            if (string.IsNullOrEmpty(indexType))
            {
                return OracleIndexType.UnKnow;
            }

            // Exact, case-sensitive match: normal in lower case, IOT - TOP or DOMAIN all return
            // UnKnow.
            switch (indexType)
            {
                case "NORMAL":
                    return OracleIndexType.Normal;
                case "BITMAP":
                    return OracleIndexType.BitMap;
                case "FUNCTION-BASED NORMAL":
                    return OracleIndexType.FunctionBasedNormal;
            }
            return OracleIndexType.UnKnow;
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        public static bool IsValidForOracle(string status)
        {
            // Compares case-insensitively, so valid and VALID both pass; a null status throws
            // NullReferenceException from ToUpper.
            if (status.ToUpper() == "VALID".ToUpper())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否为唯一性索引
        /// </summary>
        public static bool IsUniqueForOracle(string status)
        {
            if (status.ToUpper() == "UNIQUE".ToUpper())
            {
                return true;
            }
            return false;
        }

        public static string GetCurrentDbOwner(IDao dao)
        {
            return dao.UserId;
        }

        #endregion
    }
}
