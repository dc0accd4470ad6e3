using System;

namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// The system state shared by the application: normal, or a maintenance announced by State.
    /// </summary>
    public static class SystemStateFactory
    {
        private static readonly SystemStateController Controller = new SystemStateController();

        public static ISystemStateController NewInstance()
        {
            return Controller;
        }

        private sealed class SystemStateController : ISystemStateController
        {
            private SystemStateDefine _state = new SystemStateDefine { State = SystemState.Normal };

            public string Msg { get; set; }

            /// <summary>
            /// A maintenance is announced from WarnningTime minutes before it starts.
            /// </summary>
            public bool CanShowMessage
            {
                get
                {
                    SystemStateDefine state = State;
                    return state.State == SystemState.SystemMaintenance
                           && DbDate >= state.StartTime.AddMinutes(-state.WarnningTime)
                           && DbDate < state.EndTime;
                }
            }

            public DateTime DbDate
            {
                get { return DateTime.Now; }
            }

            public SystemStateDefine State
            {
                get { return _state; }
                set { _state = value ?? new SystemStateDefine { State = SystemState.Normal }; }
            }

            public bool UseLoginPage { get; set; }

            /// <summary>
            /// The state in force now: the maintenance while it runs, else normal.
            /// </summary>
            public SystemStateDefine GetCurrentState()
            {
                SystemStateDefine state = State;
                if (state.State == SystemState.SystemMaintenance
                    && (DbDate < state.StartTime || DbDate >= state.EndTime))
                {
                    return new SystemStateDefine { State = SystemState.Normal };
                }
                return state;
            }
        }
    }
}
