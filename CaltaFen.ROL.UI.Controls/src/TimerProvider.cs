/*
 * Holds the Interval that ITimerProvider requires as a plain settable property.
 */
namespace CaltaFen.ROL.UI.Controls
{
    public class TimerProvider: ITimerProvider
    {
        #region ITimerProvider 成员

        public long Interval { get; set; }
        #endregion
    }
}
