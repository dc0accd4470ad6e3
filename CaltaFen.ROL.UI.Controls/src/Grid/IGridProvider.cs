/*
 * Declares the grid's state bound to GridProvider: the server reads a command name and arguments,
 * writes back a result, a script and an alert, and reads and writes form data and styles.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Controls.Grid
{
	[ModelProvider(typeof(GridProvider))]
	public interface IGridProvider
	{


		/// <summary>
		/// A truthy value is shown in a jAlert box; a falsy value shows nothing.
		/// </summary>
		[ModelScriptSetter("if(value){jAlert(value,'提示');}")]
		string AlertMessage { set; }

		/// <summary>
		/// 命令标识
		/// </summary>
		string CommandName { get; }

		/// <summary>
		/// 命令参数
		/// </summary>
		object CommandArgs { get; }

		object CommandResult { set; }

		string ClientScript { set; }

		Dictionary<string, object> FormData { get; set; }

		string FormStyle { get; set; }

		ChangeInfo[] incrementFromData { get; }


        string TempFormStyle { get; set; }

	}
}
