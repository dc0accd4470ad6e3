/*
 * Declares the New printer state bound to PrinterProvider: a readable Template and a settable list
 * of action dictionaries.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Controls.New
{
	[ModelProvider(typeof(PrinterProvider))]
	public interface IPrinterProvider
	{
		string Template { get; }

		List<Dictionary<string, object>> Actions { set; }
	}
}
