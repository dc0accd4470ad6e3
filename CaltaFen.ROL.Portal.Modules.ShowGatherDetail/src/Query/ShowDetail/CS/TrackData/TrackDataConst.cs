/*
 * String keys for the track data control: three action names prefixed Action_, the model name and
 * type, and item names for task, period, entity, data link, data area, condition and node values.
 */
namespace CaltaFen.ROL.Query.ShowDetail.CS.TrackData
{
    /// <summary>
    /// As const fields, these strings are built into each caller at compile time, so renaming a
    /// value requires rebuilding every assembly that uses it.
    /// </summary>
    public static class TrackDataConst
    {
        public const string Action_GetSelectedFields = "GetSelectedFields";
        public const string Action_GetTrackData = "GetTrackData";
        public const string Action_RefreshTrackData = "RefreshTrackData";
        public const string AlertMsg = "AlertMsg";
        public const string ConditionDrag = "ConditionDrag";
        public const string DataAreaCode = "DataAreaCode";
        public const string DataLinkId = "DataLinkId";
        public const string EntityKey = "EntityKey";
        public const string EntityViewId = "EntityViewId";
        public const string ModelName = "ModelNTrackDataCtrl";
        public const string ModelType = "ModelTTrackDataCtrl";
        public const string Period = "Period";
        public const string QueryItem = "QueryItem";
        public const string SelectedDataLinks = "SelectedDataLinks";
        public const string TaskId = "TaskId";
        public const string TrackDataNodes = "TrackDataNodes";
    }
}
