/*
 * Declares the grid model: a Command action plus a Loaded method, with GridExpansion script
 * attached.
 */
using CaltaFen.ROL.UI.Controls.Actions;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls.Grid
{
	[Model]
	[ModelScriptExpansion(typeof(Resource), "GridExpansion")]
	public interface IGrid : ICommand
	{
		void Loaded();
	}
}
