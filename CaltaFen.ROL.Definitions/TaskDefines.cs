/*
 * Holds a reporting task, its packaging data and its per-period write window as serializable value
 * holders. The only computed member is MasterEntitiesID.
 * RunTimeViewController.IsCurrentPeriodCanWrite reads TaskPeriodDurDefine rows: WriteType picks
 * the rule, and the nullable write dates bound the window only under the by-date rule.
 */
using System;

namespace CaltaFen.ROL.Definitions
{
    /// <summary>A reporting task: its forms are filled in per entity and period.</summary>
    [Serializable]
    public class TaskDefine : BaseDefine
    {
        public string Description { get; set; }
        /// <summary>
        /// This string is the stored form of the master entity list. MasterEntitiesID is derived
        /// from it and has no setter, so set this string to change the list.
        /// </summary>
        public string EntitiesID { get; set; }
        public string FromPeriod { get; set; }
        public string ToPeriod { get; set; }
        public TaskRunOptions RunOptions { get; set; }
        public TaskSubmitCheckLevel SubmitCheckLevel { get; set; }
        public string WorkingGuide { get; set; }
        public string TaskSign { get; set; }
        public string TaskFileFix { get; set; }
        public bool UseAnal { get; set; }
        public int AnalSoureTaskId { get; set; }
        public string GroupName { get; set; }
        public string TaskExtensionProperty { get; set; }
        public int TaskPeriodOffset { get; set; }
        public bool BigDataChanged { get; set; }
        public string ServerCode { get; set; }
        public DateTime UpdateTime { get; set; }

        /// <summary>Ids of the task's master entity views, as EntitiesID lists them.</summary>
        public int[] MasterEntitiesID
        {
            // Parsed on every read and never cached, so the result follows EntitiesID as it
            // changes. How the text is split is up to IdList.Parse.
            get { return IdList.Parse(EntitiesID); }
        }
    }

    /// <summary>Packaging data of a task.</summary>
    [Serializable]
    public class TaskExpandDefine
    {
        public int TaskId { get; set; }
        public string TaskFileFix { get; set; }
        public string TaskSign { get; set; }
        public string ParaVersion { get; set; }
        public int SplitCount { get; set; }
        public string ToolVerion { get; set; }
        public string PeriodStruct { get; set; }
        public string PeriodType { get; set; }
        public byte[] JioData { get; set; }
        public byte[] Data { get; set; }
        public string ServerCode { get; set; }
        public DateTime UpdateTime { get; set; }
    }

    /// <summary>The dates a period of a task is open for writing.</summary>
    [Serializable]
    public class TaskPeriodDurDefine
    {
        public int TaskId { get; set; }
        public string PeriodCode { get; set; }
        /// <summary>
        /// The write check does not read these period dates. Only WriteStartDate and WriteEndDate
        /// bound writing.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// A null start means writing is open from the beginning, and a null end means it never
        /// closes. Both bounds count only when WriteType is tpw_ByDate.
        /// </summary>
        public DateTime? WriteStartDate { get; set; }
        public DateTime? WriteEndDate { get; set; }
        /// <summary>
        /// Only tpw_Denied and tpw_ByDate change the result of the write check. Every other value
        /// allows writing.
        /// </summary>
        public TaskPeriodWriteType WriteType { get; set; }
        public string ServerCode { get; set; }
        public DateTime UpdateTime { get; set; }
    }
}
