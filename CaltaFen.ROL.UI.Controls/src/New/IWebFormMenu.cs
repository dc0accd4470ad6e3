using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Model;

namespace CaltaFen.ROL.UI.Controls.New
{
	/// <summary>
	/// WEB菜单
	/// </summary>
	[Model]
	[ModelScriptExpansion(typeof(Resource), "FormMenu")]
	public interface IWebFormMenu
	{

	}
}
