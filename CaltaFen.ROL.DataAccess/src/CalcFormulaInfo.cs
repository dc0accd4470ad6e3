using System.Collections.Generic;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.DataAccess
{
    /// <summary>A calculation formula that writes a data link, with the data links it reads.</summary>
    public class CalcFormulaInfo
    {
        public FormulaDefine Formula { get; set; }

        /// <summary>The formula's expression, as it is written.</summary>
        public string FormulaExpression { get; set; }

        /// <summary>The data links of the formula's form whose fields stand right of its "=".</summary>
        public List<DataLinkDefine> ReadDataLinks { get; set; }
    }
}
