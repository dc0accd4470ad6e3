/*
 * Declares the TimerProvider-bound timer state: a write-only long Interval.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
	[ModelProvider(typeof(TimerProvider))]
	public interface ITimerProvider
	{
		long Interval{ set; }

	}
}
