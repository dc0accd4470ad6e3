using CaltaFen.Nep;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.DataAccess
{
    /// <summary>
    /// The task, form and region definitions as the user of a context reads them. The tree defines
    /// no rights on tasks, so every task is readable.
    /// </summary>
    public interface IRunTimeViewCtlWithAuthority
    {
        TaskDefine QueryTaskDefine(int taskId);
    }

    internal class RunTimeViewCtlWithAuthority : IRunTimeViewCtlWithAuthority
    {
        private readonly IRunTimeViewController _views = ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController();

        public TaskDefine QueryTaskDefine(int taskId)
        {
            return _views.QueryTaskDefine(taskId);
        }
    }
}
