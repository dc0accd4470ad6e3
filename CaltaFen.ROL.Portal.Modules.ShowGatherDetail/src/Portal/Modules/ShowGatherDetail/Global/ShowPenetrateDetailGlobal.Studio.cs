using System;
using CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global
{
    /// <summary>
    /// The page as the portal hands it to plug-ins (IShowPenetrateDetailStudio, whose services are
    /// the page itself), and the panel buttons its provider has no slot for.
    /// </summary>
    public partial class ShowPenetrateDetailGlobal : IShowPenetrateDetailStudio, IPFSServices
    {
        /// <summary>The provider keeps no chart settings: there is no chart of the penetration grid.</summary>
        public void Diagram()
        {
            throw new NotSupportedException("穿透分析不提供图表");
        }

        /// <summary>The provider has no slot to hand a workbook back to the browser.</summary>
        public void Export()
        {
            throw new NotSupportedException("穿透分析不提供导出");
        }

        /// <summary>The grid is printed by the browser, as shown.</summary>
        public void Print()
        {
            throw new NotSupportedException("穿透分析不提供服务器端打印");
        }
    }
}
