using System;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global
{
    /// <summary>
    /// The panel buttons of the summary detail page its provider has no slot for (the workbook of
    /// an export is handed back by ModelTGatherDetail, not by this page).
    /// </summary>
    public partial class ShowGatherDetailGlobal
    {
        /// <summary>The provider keeps no chart settings: there is no chart of the detail grid.</summary>
        public void Diagram()
        {
            throw new NotSupportedException("汇总明细不提供图表");
        }

        /// <summary>The provider has no slot to hand a workbook back to the browser.</summary>
        public void Export()
        {
            throw new NotSupportedException("汇总明细不提供导出");
        }

        /// <summary>The grid is printed by the browser, as shown.</summary>
        public void Print()
        {
            throw new NotSupportedException("汇总明细不提供服务器端打印");
        }
    }
}
