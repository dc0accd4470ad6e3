/*
 * Declares a timer model exposing one parameterless Interval method, with TimerExpansion script
 * attached.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Model.Types;

namespace CaltaFen.ROL.UI.Controls
{
	[Model]
	[ModelScriptExpansion(typeof(Resource), "TimerExpansion")]
	public interface ITimer
	{
		void Interval();
	}
}
