/*
 * Carries tree control state between the page and the server: the query text for a manual refresh
 * and the selected node keys.
 */
namespace CaltaFen.ROL.UI.Controls
{
    public class WebTreeProvider : IWebTreeProvider
    {
        /// <summary>
        /// 手动刷新时由前台发过来应该查询的条件。
        /// </summary>
        public string Query { get; set; }
        /// <summary>
        /// 只允许选择一个节点时，SelectedKeys为空，此时SelectedKey为选中节点。
        /// 允许选择多个节点时，SelectedKey为null，此时SelectedKeys为选中的节点集合
        /// </summary>
        public WebTreeKey[] SelectedKeys { get; set; }

        public WebTreeKey SelectedKey { get; set; }
    }
}
