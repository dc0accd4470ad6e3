using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Query;
using CaltaFen.ROL.UI.Model;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail
{
    /// <summary>
    /// 查询报表数据提供器
    /// </summary>
    public class GatherDetailProvider : IGatherDetailProvider
    {
        /// <summary>
        /// 当前选择的实体行rowkey
        /// </summary>
        public string CurSelectEntityRowKey { get; set; }

        /// <summary>
        /// 当前期间
        /// </summary>
        public string Period { get; set; }

        /// <summary>
        /// 当前实体查询表
        /// </summary>
        public int EntityViewId { get; set; }

        /// <summary>
        /// 查询的DataLink集合
        /// </summary>
        public int[] DataLinks { get; set; }

        /// <summary>
        /// This property is kept without any description; its value is set and read by the page
        /// that uses the provider.
        /// </summary>
        public string AlertValue { get; set; }

        /// <summary>
        /// 根实体行rowkey
        /// </summary>
        public string RootEntityRowKey { get; set; }

        /// <summary>
        /// 是否只取本级
        /// </summary>
        public bool DisplayChildOnly { get; set; }

        /// <summary>
        /// The query block is carried along with the provider for the gather-detail query and holds
        /// no local state.
        /// </summary>
        public IQueryBlock QueryBlock { get; set; }
    }
}
