using System.Collections.Generic;
using CaltaFen.Nep;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.Query.DataAccess.Common
{
    /// <summary>
    /// Tells which cells of a list hold values the financial data extraction (EFDC, the service
    /// at EfdcSysOption.EfdcHttpUrl) filled. Plain minimum: that service and its records are not
    /// in the tree, so no value is known to come from it.
    /// </summary>
    public class EFDCCellJudge
    {
        private readonly HashSet<int> _fields = new HashSet<int>();

        public EFDCCellJudge(IContext context)
        {
        }

        /// <summary>Takes the indicators of the block (the task's first).</summary>
        public void Init(List<FieldDefine> fields, int taskId)
        {
            foreach (FieldDefine field in fields)
                _fields.Add(field.ID);
        }

        /// <summary>Whether the extraction filled the field for that unit and period: never, here.</summary>
        public bool IsEfdcField(int taskId, string period, string dataArea, string unit, int fieldId)
        {
            return false;
        }
    }
}
