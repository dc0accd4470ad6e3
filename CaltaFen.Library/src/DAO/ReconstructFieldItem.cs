/*
 * Pairs a field's current FieldItem with its new FieldItem and a ReconstructMode, so one object
 * carries both states of a column; no setter checks its value.
 */
namespace CaltaFen.Library.DAO
{
    public class ReconstructFieldItem
    {
        /// <summary>
        /// 字段内容
        /// </summary>
        public FieldItem Field
        {
            get;
            set;
        }

        /// <summary>
        /// 新的字段内容
        /// </summary>
        public FieldItem NewField
        {
            get;
            set;
        }

        private ReconstructMode _reconstructMode;
        public ReconstructMode ReconstructMode
        {
            get
            {
                return _reconstructMode;
            }
            set
            {
                _reconstructMode = value;
            }
        }
    }
}
