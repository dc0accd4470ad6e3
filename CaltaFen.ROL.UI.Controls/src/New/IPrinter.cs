/*
 * Declares the New printer model, which takes a PrintAction through Action, with PrintExpansion
 * script.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using System;

namespace CaltaFen.ROL.UI.Controls.New
{
	[Model]
	[ModelScriptExpansion(typeof(Resource), "PrintExpansion")]
	public interface IPrinter
	{
		void Action(PrintAction action);
	}
}
