using System;
namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// the system state.
    /// </summary>
    public enum SystemState
    {
        /// <summary>
        /// normal.
        /// </summary>
        Normal,
        /// <summary>
        /// system disable, to maintenance.
        /// </summary>
        SystemMaintenance = 2
    }

    /// <summary>
    /// the system state controller.
    /// </summary>
    public interface ISystemStateController
    {
        /// <summary>
        /// the message to show.
        /// </summary>
        string Msg { get; set; }

        /// <summary>
        /// can show the message.
        /// </summary>
        bool CanShowMessage { get; }
        /// <summary>
        /// the db server sys date time.
        /// </summary>
        DateTime DbDate { get; }
        /// <summary>
        /// the system state.
        /// </summary>
        /// <see cref="SystemStateDefine"/>
        SystemStateDefine State { get; set; }

        /// <summary>
        /// use login page.
        /// </summary>
        bool UseLoginPage { get; set; }

        /// <summary>
        /// get the system behavoiur code.
        /// </summary>
        /// <returns></returns>
        SystemStateDefine GetCurrentState();
    }


}
