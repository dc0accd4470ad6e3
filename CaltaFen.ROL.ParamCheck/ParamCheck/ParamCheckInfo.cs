using System;
using System.Collections.Generic;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.ParamCheck.Enum;

namespace CaltaFen.ROL.ParamCheck.ParamCheck
{
    /// <summary>
    /// What a parameter check covers: all or the listed tables, forms, formula forms and print
    /// templates, and the least severity reported.
    /// </summary>
    [Serializable]
    public class ParamCheckInfo
    {
        public bool IsCheckAllTables { get; set; }

        public List<TableDefine> CheckTables { get; set; }

        public bool IsCheckAllForms { get; set; }

        public List<FormDefine> CheckForms { get; set; }

        public bool IsCheckAllFormulaForms { get; set; }

        public List<CheckFormInfo> CheckFormulaForms { get; set; }

        public bool IsCheckAllPrintTemplet { get; set; }

        public List<CheckFormInfo> CheckPrintTempletForms { get; set; }

        public Serverity Serverity { get; set; }
    }

    /// <summary>One form to check, with the task and the formula (or print) scheme it is checked in.</summary>
    [Serializable]
    public class CheckFormInfo
    {
        public int TaskID { get; set; }

        public int SechemeID { get; set; }

        public int FormID { get; set; }
    }

    /// <summary>Kind of object a check log entry names.</summary>
    [Serializable]
    public enum ObjType
    {
        None,
        Field,
        Form,
        Formula
    }

    /// <summary>How a check exception was dealt with; values combine.</summary>
    [Flags]
    [Serializable]
    public enum ExceptionUpdateType
    {
        Auto = 1,
        Manual = 2,
        UnHandler = 4
    }

    /// <summary>One finding of a parameter check run.</summary>
    [Serializable]
    public class CheckLog
    {
        public Guid JobId { get; set; }

        public int Id { get; set; }

        public string ObjectCode { get; set; }

        public int ObjectId { get; set; }

        public string ObjectTitle { get; set; }

        public string ErrorInfo { get; set; }

        public Serverity Serverity { get; set; }

        public MasterEntityType EntityType { get; set; }

        public DateTime CheckTime { get; set; }

        public string ExceptionNum { get; set; }

        public string OwnerObjID { get; set; }

        public ObjType ObjectType { get; set; }

        public ExceptionUpdateType ExceptionUpdateType { get; set; }
    }

    /// <summary>State of a background job (a check, an import or an export) on the server.</summary>
    [Serializable]
    public class JobStateWapper
    {
        public Guid Guid { get; set; }

        public string Title { get; set; }

        public int OwnerUser { get; set; }

        public string OwnerModule { get; set; }

        public string CurrentMessage { get; set; }

        public int CurrentStep { get; set; }

        public int TotalStepCount { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public bool IsFinished { get; set; }

        public int ResultCode { get; set; }

        public string ResultMessage { get; set; }

        public string ErrorException { get; set; }

        public byte[] ExportData { get; set; }
    }
}
