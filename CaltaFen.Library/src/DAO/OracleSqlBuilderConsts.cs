/*
 * Collects Oracle-specific SQL text: data dictionary view and column names, constraint and index
 * type codes, sequence and DDL keywords, Oracle type names with default sizes, and built-in
 * function names. Because it derives from SqlBuilderConsts, the shared keywords are reachable
 * through this sealed class as well, so both sets can be referenced through one class name.
 */
using CaltaFen.Nep.Logging;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// ORACLE基层拼接SQL常量
    /// </summary>
    public sealed class OracleSqlBuilderConsts : SqlBuilderConsts
    {
        /// <summary>
        /// Oracle data dictionary view names; the all_* views cover every schema visible to the
        /// user, not only the current one.
        /// </summary>
        public const string UserTablespaces = "user_tablespaces";
        public const string UserName = "username";
        public const string AllTabColumns = "all_tab_columns";
        public const string AllIndColumns = "all_ind_columns";
        public const string AllConsColumns = "all_cons_columns";
        public const string AllObjects = "all_objects";

        public const string IndexOwner = "index_owner";
        public const string IndexName = "index_name";
        public const string ObjectName = "object_name";
        public const string ObjectType = "object_type";
        public const string Database = "database";
        public const string Open = "open";
        /// <summary>
        /// FroceLogging is the clause text with a space, while ForceLogging below is the v$database
        /// column name with an underscore; the two are not interchangeable.
        /// </summary>
        public const string FroceLogging = "force logging";

        public const string Owner = "owner";
        public const string Status = "status";
        public const string TablespaceName = "tablespace_name";
        public const string TableName = "table_name";
        public const string TableOwner = "table_owner";
        public const string ColumnName = "column_name";
        public const string ColumnId = "column_id";
        /// <summary>
        /// Name is mixed case, unlike the lower-case names around it.
        /// </summary>
        public const string Name = "Name";
        public const string ConstraintName = "constraint_name";
        public const string DataLength = "data_length";
        public const string DataDefault = "data_default";
        /// <summary>
        /// Lower-case forms of the PRIMARY KEY and UNIQUE inherited from SqlBuilderConsts.
        /// </summary>
        public const string ConstPrimaryKey = "primary key";
        public const string ConstUnique = "unique";
        public const string Modify = "modify";

        public const string CommentOnColumn = "comment on column ";

        public const string ColumnPosition = "column_position";
        public const string ConstraintType = "constraint_type";
        public const string FlashbackOn = "flashback_on";
        public const string ForceLogging = "force_logging";
        public const string Flashback = "flashback";
        public const string SCN = "scn";

        /// <summary>
        /// Oracle's constraint_type codes: P primary key, U unique, R foreign key, C check, V view
        /// check option, O view read only.
        /// </summary>
        public const string ConstraintType_P = "P";
        public const string ConstraintType_U = "U";
        public const string ConstraintType_R = "R";
        public const string ConstraintType_C = "C";
        public const string ConstraintType_V = "V";
        public const string ConstraintType_O = "O";

        public const string ViewDatabase = "v$database";


        /// <summary>
        /// Both ends carry spaces so they can be concatenated between other parts without adding
        /// separators.
        /// </summary>
        public const string UsingIndex = " using index ";
        public const string UniqueIndex = " unique index ";
        /// <summary>
        /// These match the index_type text Oracle reports; GetOracleIndexType tests NORMAL, BITMAP
        /// and FUNCTION-BASED NORMAL as literals, so the other three map to UnKnow.
        /// </summary>
        public const string IndexTypeIotTop = "IOT - TOP";
        public const string IndexTypeFunctionBasedDomainp = "FUNCTION-BASED DOMAINP";
        public const string IndexTypeFunctionBasedNormal = "FUNCTION-BASED NORMAL";
        public const string IndexTypeBitMap = "BITMAP";
        public const string IndexTypeNormal = "NORMAL";
        public const string IndexTypeDomain = "DOMAIN";

        /// <summary>
        /// IsValidForOracle compares against its own literal VALID, case-insensitively, rather than
        /// this constant.
        /// </summary>
        public const string Valid = "VALID";
        public const string Invalid = "INVALID";

        public const string Is = "is";
        public const string On = "on";
        public const string To = "to";
        public const string Rownum = "rownum";
        public const string RowId = "rowid";
        public const string Tablespace = "tablespace";
        public const string Cascade = "cascade";
        public const string Unused = "unused";
        public const string Rename = "rename";
        public const string Columns = "columns";

        public const string Sequence = "sequence";

        public const string Minvalue = "minvalue";
        public const string Maxvalue = "maxvalue";
        public const string StartWith = "start with";
        public const string IncrementBy = "increment by";
        public const string NoCache = "nocache";
        public const string Cache = "cache";

        public const string Order = "order";
        public const string NoOrder = "noorder";
        public const string Cycle = "cycle";
        public const string NoCycle = "nocycle";
        public const string Nextval = "nextval";
        public const string Currval = "currval";
        public const string Dual = "dual";
        public const string Sysdate = "sysdate";
        public const string Case = "case";
        public const string When = "when";
        public const string Then = "then";
        public const string Else = "else";
        /// <summary>
        /// Same text as the inherited SingleQuote.
        /// </summary>
        public const string QuotePrefix = "'";

        /// <summary>
        /// Oracle's string concatenation operator, as in 'T' || '_' || name.
        /// </summary>
        public const string StringCombine = "||";

        public const string Underline = "_";

        public const string SelectAllPrefix = "select * from ";
        public const string RownumEqueOne = " rownum=1";

        /// <summary>
        /// Ends with two spaces; the table name follows directly.
        /// </summary>
        public const string TruncateTablePrefix = "truncate table  ";

        public const string Null = "null";
        public const string IsNull = " is null";
        public const string NotNull = "not null";
        public const string ColonMark = ":";

        public const string If = "if";
        public const string New = "new";
        public const string Begin = "begin";
        public const string End = "end";

        /// <summary>
        /// Oracle format models for to_char and to_date, not .NET patterns: here mm is month and mi
        /// is minutes, whereas DateTime.ToString would read mm as minutes.
        /// </summary>
        public const string DateFormat = "yyyy-mm-dd";
        public const string DateTimeFormat = "yyyy-mm-dd hh24:mi:ss";
        public const string Char = "char";

        /// <summary>
        /// Oracle type names for DDL. IntType and NumericType are both number, which
        /// GetOracleDatatype reads back as Double; binary_float has no case there and falls to
        /// default(DataType).
        /// </summary>
        public const string Varchar2Type = "varchar2";
        public const string NVarchar2Type = "nvarchar2";
        public const string IntType = "number";
        public const string NumericType = "number";
        public const string BoolType = "number(1)";
        public const string DateType = "date";
        public const string BlobType = "blob";
        public const string ClobType = "clob";
        public const string Raw = "raw";
        public const string BinaryFload = "binary_float";
        public const string BinaryDouble = "binary_double";
        public const string Timestamp = "timestamp";

        public const int IntDefaultLength = 10;
        public const int TimeStampDefaultLength = 6;
        /// <summary>
        /// GuidLength equals the 16 bytes of a System.Guid, matching the raw type that
        /// GetOracleDatatype maps to Guid.
        /// </summary>
        public const int GuidLength = 16;
        public const int VarcharDefaultLength = 255;

        public const int NumericDefaultScale = 0;
        public const int NumericDefaultPrecision = 22;

        public const string Trunc = "trunc";
        public const string Substr = "substr";
        public const string Length = "length";
        public const string ToChar = "to_char";
        public const string ToBinaryFloat = "to_binary_float";
        public const string ToNumber = "to_number";
    }

    /// <summary>
    /// Oracle常量
    /// </summary>
    public class OracleSqlConsts
    {
    }
}
