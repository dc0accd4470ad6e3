/*
 * Holds database-neutral SQL fragments as constants: statement prefixes, keywords, operators and
 * punctuation. The class is abstract and has only constants, so it is used by name or through
 * OracleSqlBuilderConsts, which inherits them; Decorate takes its comma from here.
 */
using System.Data;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 公共的基层拼接SQL常量
    /// </summary>
    public abstract class SqlBuilderConsts
    {
        /// <summary>
        /// Prefixes end in a space, so CreateTablePrefix + "T_A" gives "CREATE TABLE T_A";
        /// AlterPrefix and DropPrefix carry none.
        /// </summary>
        public const string CreateTablePrefix = "CREATE TABLE ";
        public const string DropTablePrefix = "DROP TABLE ";
        public const string AlterPrefix = "ALTER";
        public const string AlterTablePrefix = "ALTER TABLE ";
        /// <summary>
        /// ALTER IGNORE TABLE and the UNIQUE KEY form are MySQL syntax, not Oracle's.
        /// </summary>
        public const string AlterIgnoreTablePrefix = "ALTER IGNORE TABLE ";
        public const string DropPrefix = "DROP";
        public const string Column = "COLUMN";
        public const string Primary = "PRIMARY";
        public const string PrimaryKey = "PRIMARY KEY";
        public const string Comment = "COMMENT";
        public const string UniqueKey = "UNIQUE KEY";
        public const string ForeignKey = "FOREIGN KEY";
        public const string Unique = "UNIQUE";
        public const string Index = "INDEX";
        public const string Key = "KEY";
        /// <summary>
        /// Padded on both sides: AlterTablePrefix + "T_A" + Add + "C1" reads "ALTER TABLE T_A ADD
        /// C1".
        /// </summary>
        public const string Add = " ADD ";
        public const string Create = "create";
        public const string Trigger = "trigger";
        public const string Before = "before";
        public const string Table = "table";
        public const string Function = "function";
        public const string Procedure = "procedure";
        public const string As = "as";

        /// <summary>
        /// Casing differs from constant to constant; SQL keywords are case-insensitive, so mixing
        /// them in one statement does not change its meaning.
        /// </summary>
        public const string Select = "select ";
        public const string SelectCountAll = "select count(*) ";
        public const string From = " from ";
        public const string Space = " ";

        /// <summary>
        /// Padded variants such as And, Default and OrLeftRightSpace sit between operands; bare
        /// forms like Or and Where need spaces added by the caller.
        /// </summary>
        public const string And = " AND ";
        /// <summary>
        /// Changing Comma also changes Decorate.AddPrecision and RemoveLastComma, which both use
        /// it.
        /// </summary>
        public const string Comma = ",";
        public const string Default = " DEFAULT ";

        public const string Equal = "=";
        /// <summary>
        /// Dot and NameSparator are the same text, as in a qualified name such as owner.table.
        /// </summary>
        public const string Dot = ".";
        public const string Semicolon = ";";
        public const string SingleQuote = "'";
        public const string NotEqual = "<>";
        public const string NotEqualLeftRightSpace = " <> ";
        /// <summary>
        /// Padded so a condition such as WHERE flag =1 joins without extra spaces.
        /// </summary>
        public const string EqualOne = " =1 ";

        public const string Insert = "insert";
        public const string Into = "into";
        public const string InsertInto = "INSERT INTO ";

        public const string Delete = "delete";

        public const string LeftParenthesis = "(";
        public const string RightParenthesis = ")";

        public const string NameSparator = ".";

        public const string Union = "union";

        public const string Max = "max";
        public const string Min = "min";
        public const string Sum = "sum";

        public const string Or = "OR";
        public const string OrLeftRightSpace = " OR ";
        public const string Set = "SET";

        public const string Distinct = "distinct";
        public const string Ignore = "ignore";
        public const string DistinctLeftRightSpace = " distinct ";
        public const string Star = "*";
        public const string Like = "like";
        public const string StarLeftRightSpace = " * ";

        /// <summary>
        /// The space sits outside the parenthesis: " (" before and ") " after.
        /// </summary>
        public const string SpaceLeftParenthesis = " (";
        public const string SpaceRightParenthesis = ") ";

        public const string Update = "UPDATE";
        public const string UpdateSpaceRight = "UPDATE ";
        public const string Values = "VALUES";
        public const string Where = "WHERE";
        public const string NotIn = " not in ";
        public const string In = "in";
        public const string OrderBy = "order by";

        public const string WhereLeftRightSpace = " WHERE ";
        public const string LeftRightOrderBy = " order by ";
        public const string GroupBy = "group by";
        public const string LeftRightGroupBy = " group by ";

        public const string Count = "count";
        public const string CountAll = " count(*) ";

        public const string Exists = "exists";
        public const string NotExists = "not exists";
        public const string Constraint = "constraint";
    }
}
