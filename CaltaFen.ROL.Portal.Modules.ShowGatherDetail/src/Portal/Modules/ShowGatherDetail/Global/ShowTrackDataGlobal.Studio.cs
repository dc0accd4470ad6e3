using System;
using CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global
{
    /// <summary>
    /// The page as the portal hands it to plug-ins (IShowTrackDataGlobalStudio, whose services are
    /// the page itself), and the panel buttons the trace tree has no use for.
    /// </summary>
    public partial class ShowTrackDataGlobal : IShowTrackDataGlobalStudio, IPFSServices
    {
        /// <summary>The trace is a tree of formulas, not a grid: there is no chart of it.</summary>
        public void Diagram()
        {
            throw new NotSupportedException("数据追溯不提供图表");
        }

        /// <summary>The trace tree is not exported.</summary>
        public void Export()
        {
            throw new NotSupportedException("数据追溯不提供导出");
        }

        /// <summary>The trace tree is printed by the browser, as shown.</summary>
        public void Print()
        {
            throw new NotSupportedException("数据追溯不提供服务器端打印");
        }
    }
}
