/*
 * Declares tree state bound to WebTreeProvider: selected keys readable and writable, a single
 * read-only SelectedKey, and a write-only Query string.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Model.Types;

namespace CaltaFen.ROL.UI.Controls
{
    [ModelProvider(typeof(WebTreeProvider))]
    public interface IWebTreeProvider
    {
		//设置选中数据列表  
		//getter获取用户最后一次选择的keys
		WebTreeKey[] SelectedKeys { get; set; }

		WebTreeKey SelectedKey { get; }

		string Query { set; }
    }
}
