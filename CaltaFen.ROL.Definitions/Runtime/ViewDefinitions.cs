/*
 * Reads a task's definitions from the SYS_ definition tables through DefinitionReader with bound
 * parameters. Lookups by id go through One, and list queries go through List. A caller walks the
 * form tree from the top down: root groups of a task, then child groups, the forms of a group, the
 * regions of a form and the links of a region. Every list is ordered by OrderKey, then ID. The
 * factory, manager and controller hold no state, so each call builds fresh objects and nothing is
 * cached between queries.
 */
using System;
using System.Collections.Generic;
using CaltaFen.ROL.Definitions.Runtime;

namespace CaltaFen.ROL.Definitions
{
    /// <summary>Reads tasks, forms, their groups, regions and data links. A missing id gives null.</summary>
    public interface IRunTimeViewController
    {
        TaskDefine QueryTaskDefine(int taskId);

        FormDefine QueryFormById(int formId);

        DataRegionDefine QueryDataRegionDefine(int regionId);

        DataLinkDefine QueryDataLinkDefine(int linkId);

        /// <summary>The form groups of a task that have no parent group.</summary>
        IList<FormGroup> QueryRootGroupsByTask(int taskId);

        IList<FormGroup> GetChildFormGroups(int groupId);

        IList<FormDefine> GetAllFormsInGroup(int groupId);

        IList<DataRegionDefine> GetAllRegionsInForm(int formId);

        IList<DataLinkDefine> GetAllLinksInRegion(int regionId);

        /// <summary>
        /// Whether data of the task may be written for the period, as the task's period settings
        /// say: allowed, denied, or allowed between the write dates. A period with no settings is
        /// open.
        /// </summary>
        bool IsCurrentPeriodCanWrite(int taskId, string period);
    }

    /// <summary>
    /// Each call gives a new manager, and nothing is shared between managers.
    /// </summary>
    public static class ViewDefinitionsManagerFactory
    {
        public static ViewDefinitionsManager NewInstance()
        {
            return new ViewDefinitionsManager();
        }
    }

    public class ViewDefinitionsManager
    {
        /// <summary>
        /// A new controller is made on every call. It has no fields, so any two instances answer
        /// alike.
        /// </summary>
        public IRunTimeViewController GetRuntimeViewController()
        {
            return new RunTimeViewController();
        }
    }

    internal class RunTimeViewController : IRunTimeViewController
    {
        public TaskDefine QueryTaskDefine(int taskId)
        {
            // The id is bound as the :id parameter, not spliced into the SQL text. The other
            // queries bind their values the same way.
            return DefinitionReader.One<TaskDefine>("select * from SYS_TASK_DEFINE where ID = :id",
                DefinitionReader.Int("id", taskId));
        }

        public FormDefine QueryFormById(int formId)
        {
            return DefinitionReader.One<FormDefine>("select * from SYS_FORM_DEFINE where ID = :id",
                DefinitionReader.Int("id", formId));
        }

        public DataRegionDefine QueryDataRegionDefine(int regionId)
        {
            return DefinitionReader.One<DataRegionDefine>("select * from SYS_DATA_REGION where ID = :id",
                DefinitionReader.Int("id", regionId));
        }

        public DataLinkDefine QueryDataLinkDefine(int linkId)
        {
            return DefinitionReader.One<DataLinkDefine>("select * from SYS_DATA_LINK where ID = :id",
                DefinitionReader.Int("id", linkId));
        }

        public IList<FormGroup> QueryRootGroupsByTask(int taskId)
        {
            // ParentID 0 marks a root group. Ordering by ID after OrderKey keeps siblings with
            // equal OrderKey in a fixed order from call to call.
            return DefinitionReader.List<FormGroup>(
                "select * from SYS_FORM_GROUP where TaskId = :id and ParentID = 0 order by OrderKey, ID",
                DefinitionReader.Int("id", taskId));
        }

        public IList<FormGroup> GetChildFormGroups(int groupId)
        {
            // Only the parent id is matched, not the task. A groupId of 0 therefore returns the
            // root groups of every task.
            return DefinitionReader.List<FormGroup>(
                "select * from SYS_FORM_GROUP where ParentID = :id order by OrderKey, ID",
                DefinitionReader.Int("id", groupId));
        }

        public IList<FormDefine> GetAllFormsInGroup(int groupId)
        {
            return DefinitionReader.List<FormDefine>(
                "select * from SYS_FORM_DEFINE where GroupID = :id order by OrderKey, ID",
                DefinitionReader.Int("id", groupId));
        }

        public IList<DataRegionDefine> GetAllRegionsInForm(int formId)
        {
            return DefinitionReader.List<DataRegionDefine>(
                "select * from SYS_DATA_REGION where FormID = :id order by OrderKey, ID",
                DefinitionReader.Int("id", formId));
        }

        public IList<DataLinkDefine> GetAllLinksInRegion(int regionId)
        {
            return DefinitionReader.List<DataLinkDefine>(
                "select * from SYS_DATA_LINK where DataRegionID = :id order by OrderKey, ID",
                DefinitionReader.Int("id", regionId));
        }

        public bool IsCurrentPeriodCanWrite(int taskId, string period)
        {
            TaskPeriodDurDefine duration = DefinitionReader.One<TaskPeriodDurDefine>(
                "select * from SYS_TASK_PERIOD_DUR where TaskId = :id and PeriodCode = :period",
                DefinitionReader.Int("id", taskId), DefinitionReader.Text("period", period));
            // A task and period with no settings row are treated as open for writing.
            if (duration == null)
                return true;
            switch (duration.WriteType)
            {
                case TaskPeriodWriteType.tpw_Denied:
                    return false;
                case TaskPeriodWriteType.tpw_ByDate:
                    // Write dates are compared against local server time.
                    DateTime now = DateTime.Now;
                    // A missing bound leaves that side open, and both ends are inclusive. For
                    // example, with a start of 1 March and an end of 31 March 00:00, a call at 31
                    // March 10:00 gives false, because the end is compared with the time of day.
                    return (!duration.WriteStartDate.HasValue || duration.WriteStartDate.Value <= now)
                        && (!duration.WriteEndDate.HasValue || now <= duration.WriteEndDate.Value);
                // Any other WriteType, including the allowed value and any value not listed here,
                // permits writing.
                default:
                    return true;
            }
        }
    }
}
