/*
 * A plain property bag for one column of a table constraint: owner, table, tablespace, constraint
 * and column names, the column's position, the constraint kind and an IsDynamic flag.
 */
namespace CaltaFen.Library.DAO
{
    public class ConstraintItem
    {
        public string Owner
        {
            get;
            set;
        }

        public string TableName
        {
            get;
            set;
        }

        public string TableSpace
        {
            get;
            set;
        }

        public string ConstraintName
        {
            get;
            set;
        }

        public string ColumnName
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as text, so sorting by it compares strings and "10" comes before "2".
        /// </summary>
        public string OrdinalPosition
        {
            get;
            set;
        }

        public ConstraintType ConstraintType
        {
            get;
            set;
        }

        public bool IsDynamic
        {
            get;
            set;
        }
    }
}
