/*
 * Fixed upper-case name prefixes for Oracle schema objects (tables, views, primary, unique and
 * foreign keys, indexes, sequences), each ending in an underscore.
 */
using System.Dynamic;

namespace CaltaFen.Library.DAO
{
    public class OracleNamingRules
    {
        public const string TablePrefix = "T_";

        public const string ViewPrefix = "V_";

        public const string PrimaryKeyPrefix = "PK_";

        public const string UniquePrefix = "UK_";

        public const string ForeignKeyPrefix = "FK_";

        public const string IndexPrefix = "IDX_";

        public const string SequencePrefix = "SEQ_";
    }
}
