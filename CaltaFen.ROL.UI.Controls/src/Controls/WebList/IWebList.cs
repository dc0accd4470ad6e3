/*
 * Marks a list model in its own namespace whose only members are the Select and Change actions it
 * inherits.
 */
using CaltaFen.ROL.UI.Controls.Actions;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Model.Messages;
using CaltaFen.ROL.UI.Model.Types;

namespace CaltaFen.ROL.UI.Controls.Controls.WebList
{
	[Model]
	public interface IWebList : ISelect, IChange
	{
	}
}
