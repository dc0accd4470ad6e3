/*
 * Declares the table's WebTableProvider state; each of the four getters runs its attached script
 * and returns the matching field of the client object.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using System;

namespace CaltaFen.ROL.UI.Controls
{
	[ModelProvider(typeof(WebTableProvider))]
	public interface IWebTableProvider
	{
		[ModelScriptGetter("return this.commandName;")]
        string CommandName { get; }

		[ModelScriptGetter("return this.commandArgs;")]
		string CommandArgs { get; }

		[ModelScriptGetter("return this.index;")]
		int Index { get; }

		/// <summary>
		/// The setter overwrites selectedKeys only when the value is truthy, so assigning null
		/// keeps the client's current selection.
		/// </summary>
		[ModelScriptGetter("return this.selectedKeys;")]
		[ModelScriptSetter("if(value){ this.selectedKeys = value; }")]
		WebTableKey[] SelectedKeys { get; set; }

		string HeadHtml { set; }

		WebTableItem[] Items { set; }
	}
}
