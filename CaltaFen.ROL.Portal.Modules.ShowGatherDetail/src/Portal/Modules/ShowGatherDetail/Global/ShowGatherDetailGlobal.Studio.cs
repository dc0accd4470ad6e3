using System;
using CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global
{
    /// <summary>
    /// The page as the portal hands it to plug-ins (IShowGatherDetailStudio, whose services are the
    /// page itself), the tasks it reads, and the panel buttons its provider has no slot for (the
    /// workbook of an export is handed back by ModelTGatherDetail, not by this page).
    /// </summary>
    public partial class ShowGatherDetailGlobal : IPFSServices
    {
        /// <summary>the tasks the page's block reads, as its provider keeps them</summary>
        public int[] TaskIds
        {
            get { return this.Provider.TaskIds; }
        }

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
