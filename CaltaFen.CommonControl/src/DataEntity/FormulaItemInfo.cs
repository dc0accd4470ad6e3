/*
 * An immutable item for a formula drop-down: the constructor sets the id, description and formula
 * once, and their setters are private.
 */
namespace CaltaFen.CommonControl.DataEntity
{
    /// <summary>
    /// 公式下拉列表的一项。列表显示公式本身，选中后下拉框的文字就是公式。
    /// </summary>
    public class FormulaItemInfo
    {
        public FormulaItemInfo(string id, string description, string formula)
        {
            Id = id;
            Description = description;
            Formula = formula;
        }

        /// <summary>
        /// 项标识
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// 公式说明
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// 公式
        /// </summary>
        public string Formula { get; private set; }

        /// <summary>
        /// Returns the formula alone, not the description, so any list that displays items through
        /// ToString shows the formula.
        /// </summary>
        public override string ToString()
        {
            return Formula;
        }
    }
}
