/*
 * Converts enum values between the server-side Definitions and ParamCheck enums and the like-named
 * enums declared in each web service namespace (DataService, FormService, EntityViewService,
 * TaskService, FormulaService, CommonService, TableAuthService), and converts a few values between
 * TaskService and CommonService. Each method is a stateless static switch that takes a member of
 * the source enum and returns the member of the same name in the target enum, so the mapping does
 * not rely on the two enums sharing underlying numbers. The methods share no state, call no other
 * method of the class and need no call order. A value with no case is rejected with an exception,
 * except in the two ExceptionUpdateType methods, which fall back to UnHandler.
 */
using System;

using CaltaFen.ROL.Client.Webservice;

using CaltaFen.ROL.Client.Webservice.DataService;
using CaltaFen.ROL.Client.Webservice.FormService;
using CaltaFen.ROL.Client.Webservice.EntityViewService;
using CaltaFen.ROL.Client.Webservice.TaskService;
using CaltaFen.ROL.Client.Webservice.FormulaService;
using CaltaFen.ROL.Client.Webservice.CommonService;
using CaltaFen.ROL.Client.Webservice.TableAuthService;

namespace CaltaFen.ROL.Client.Webservice.Convent
{/// <summary>
    /// 与新枚举类型值相应的转换类！
    /// </summary>
    public class EnumConvert
    {
        #region 数据库类型<-->W-S数据类型 之类型转换

        #region==来自Data Service的服务数据类型--->数据库类型<--------------

        /// <summary>
        /// Converts a DataService field type into the Definitions field type of the same name, over
        /// thirteen members from ft_Error to ft_TimeStamp. Each case names both members explicitly,
        /// so the result is correct even if the two enums number their members differently.
        /// ToWSFieldType goes the other way over the same thirteen members, so any value accepted
        /// here round-trips unchanged, for example DataService ft_Decimal to Definitions ft_Decimal
        /// and back to DataService ft_Decimal.
        /// </summary>
        public static CaltaFen.ROL.Definitions.FieldType ToDBFieldType(DataService.FieldType wsFieldType)
        {
            switch (wsFieldType)
            {
                // ft_Error is carried across as an ordinary value and returned normally; only a
                // value with no case makes the method throw.
                case DataService.FieldType.ft_Error: return Definitions.FieldType.ft_Error;
                case DataService.FieldType.ft_Float: return Definitions.FieldType.ft_Float;
                case DataService.FieldType.ft_String: return Definitions.FieldType.ft_String;
                case DataService.FieldType.ft_Integer: return Definitions.FieldType.ft_Integer;
                case DataService.FieldType.ft_Logic: return Definitions.FieldType.ft_Logic;
                case DataService.FieldType.ft_Date: return Definitions.FieldType.ft_Date;
                case DataService.FieldType.ft_DateTime: return Definitions.FieldType.ft_DateTime;
                case DataService.FieldType.ft_Guid: return Definitions.FieldType.ft_Guid;
                case DataService.FieldType.ft_Decimal: return Definitions.FieldType.ft_Decimal;
                case DataService.FieldType.ft_Text: return Definitions.FieldType.ft_Text;
                case DataService.FieldType.ft_Picture: return Definitions.FieldType.ft_Picture;
                case DataService.FieldType.ft_Binary: return Definitions.FieldType.ft_Binary;
                case DataService.FieldType.ft_TimeStamp: return Definitions.FieldType.ft_TimeStamp;

                // Reached by any value that equals none of the thirteen labels, such as an integer
                // cast to the enum type. It throws a plain System.Exception whose fixed message
                // does not name the value, so callers can only catch the general Exception type
                // and must record the input themselves if they need it.
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Does the same thirteen-member field type conversion as the DataService overload above,
        /// but for the CommonService field type. C# chooses between the two overloads by the static
        /// type of the argument, so a caller holding a CommonService value reaches this one without
        /// a cast. When a member is added to the field type, this overload, the DataService one and
        /// the reverse methods ToWSFieldType and ToFSFieldType each need a case, or the new value
        /// throws in whichever one has none.
        /// </summary>
        public static CaltaFen.ROL.Definitions.FieldType ToDBFieldType(CommonService.FieldType wsFieldType)
        {
            switch (wsFieldType)
            {
                case CommonService.FieldType.ft_Error: return Definitions.FieldType.ft_Error;
                case CommonService.FieldType.ft_Float: return Definitions.FieldType.ft_Float;
                case CommonService.FieldType.ft_String: return Definitions.FieldType.ft_String;
                case CommonService.FieldType.ft_Integer: return Definitions.FieldType.ft_Integer;
                case CommonService.FieldType.ft_Logic: return Definitions.FieldType.ft_Logic;
                case CommonService.FieldType.ft_Date: return Definitions.FieldType.ft_Date;
                case CommonService.FieldType.ft_DateTime: return Definitions.FieldType.ft_DateTime;
                case CommonService.FieldType.ft_Guid: return Definitions.FieldType.ft_Guid;
                case CommonService.FieldType.ft_Decimal: return Definitions.FieldType.ft_Decimal;
                case CommonService.FieldType.ft_Text: return Definitions.FieldType.ft_Text;
                case CommonService.FieldType.ft_Picture: return Definitions.FieldType.ft_Picture;
                case CommonService.FieldType.ft_Binary: return Definitions.FieldType.ft_Binary;
                case CommonService.FieldType.ft_TimeStamp: return Definitions.FieldType.ft_TimeStamp;

                // As in the DataService overload, an unlisted value throws the generic exception
                // with no detail about the input.
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a DataService aggregation setting into the Definitions FieldGatherType over
        /// seven members: fg_None, fg_Sum, fg_Count, fg_Avg, fg_Min, fg_Max and fg_ReCalculate.
        /// ToWSFieldGatherType reverses it into DataService and ToFSFieldGatherType into
        /// FormService, both with the same seven names, so a value can be read from one service and
        /// handed to the other through the Definitions type.
        /// </summary>
        public static CaltaFen.ROL.Definitions.FieldGatherType ToDBFieldGatherType(DataService.FieldGatherType wsFieldGatherType)
        {
            switch (wsFieldGatherType)
            {
                // fg_None is an ordinary mapped value, not a signal to skip conversion; it comes
                // back as Definitions fg_None.
                case DataService.FieldGatherType.fg_None: return Definitions.FieldGatherType.fg_None;
                case DataService.FieldGatherType.fg_Sum: return Definitions.FieldGatherType.fg_Sum;
                case DataService.FieldGatherType.fg_Count: return Definitions.FieldGatherType.fg_Count;
                case DataService.FieldGatherType.fg_Avg: return Definitions.FieldGatherType.fg_Avg;
                case DataService.FieldGatherType.fg_Min: return Definitions.FieldGatherType.fg_Min;
                case DataService.FieldGatherType.fg_Max: return Definitions.FieldGatherType.fg_Max;
                case DataService.FieldGatherType.fg_ReCalculate: return Definitions.FieldGatherType.fg_ReCalculate;
                // A value equal to none of the seven labels, for example a number outside the
                // enum's named members, throws here.
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the CommonService FieldGatherType with the same seven cases as the DataService
        /// overload. C# resolves between the two overloads by the argument's static type. Both
        /// overloads must list the same names for values to behave the same whichever service they
        /// came from.
        /// </summary>
        public static CaltaFen.ROL.Definitions.FieldGatherType ToDBFieldGatherType(CommonService.FieldGatherType wsFieldGatherType)
        {
            switch (wsFieldGatherType)
            {
                case CommonService.FieldGatherType.fg_None: return Definitions.FieldGatherType.fg_None;
                case CommonService.FieldGatherType.fg_Sum: return Definitions.FieldGatherType.fg_Sum;
                case CommonService.FieldGatherType.fg_Count: return Definitions.FieldGatherType.fg_Count;
                case CommonService.FieldGatherType.fg_Avg: return Definitions.FieldGatherType.fg_Avg;
                case CommonService.FieldGatherType.fg_Min: return Definitions.FieldGatherType.fg_Min;
                case CommonService.FieldGatherType.fg_Max: return Definitions.FieldGatherType.fg_Max;
                case CommonService.FieldGatherType.fg_ReCalculate: return Definitions.FieldGatherType.fg_ReCalculate;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the DataService FieldValueType into the Definitions type over ten members,
        /// fv_Default through fv_InputOrder. The CommonService overload below has an eleventh case,
        /// fv_DataVersion, which this overload does not list, so the two overloads do not accept
        /// the same set of values.
        /// </summary>
        public static CaltaFen.ROL.Definitions.FieldValueType ToDBFieldValueType(DataService.FieldValueType wsFieldValueType)
        {
            switch (wsFieldValueType)
            {
                // fv_Default is mapped like any other member; the switch gives no default value to
                // unknown input, it throws instead.
                case DataService.FieldValueType.fv_Default: return Definitions.FieldValueType.fv_Default;
                case DataService.FieldValueType.fv_TimePoint: return Definitions.FieldValueType.fv_TimePoint;
                case DataService.FieldValueType.fv_Periodic: return Definitions.FieldValueType.fv_Periodic;
                case DataService.FieldValueType.fv_Percentage: return Definitions.FieldValueType.fv_Percentage;
                case DataService.FieldValueType.fv_PeriodValue: return Definitions.FieldValueType.fv_PeriodValue;
                case DataService.FieldValueType.fv_RowVersion: return Definitions.FieldValueType.fv_RowVersion; 
                case DataService.FieldValueType.fv_BizKeyOrder: return Definitions.FieldValueType.fv_BizKeyOrder; 
                case DataService.FieldValueType.fv_UnitInfo: return Definitions.FieldValueType.fv_UnitInfo; 
                case DataService.FieldValueType.fv_VersionDate: return Definitions.FieldValueType.fv_VersionDate; 
                case DataService.FieldValueType.fv_InputOrder: return Definitions.FieldValueType.fv_InputOrder; 
                // Any DataService value outside the ten labels throws the generic exception.
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the CommonService FieldValueType over eleven members: the ten of the
        /// DataService overload plus fv_DataVersion. The reverse methods ToWSFieldValueType and
        /// ToFSFieldValueType list only the first ten, so a Definitions fv_DataVersion produced
        /// here cannot be passed back through either of them.
        /// </summary>
        public static CaltaFen.ROL.Definitions.FieldValueType ToDBFieldValueType(CommonService.FieldValueType wsFieldValueType)
        {
            switch (wsFieldValueType)
            {
                case CommonService.FieldValueType.fv_Default: return Definitions.FieldValueType.fv_Default;
                case CommonService.FieldValueType.fv_TimePoint: return Definitions.FieldValueType.fv_TimePoint;
                case CommonService.FieldValueType.fv_Periodic: return Definitions.FieldValueType.fv_Periodic;
                case CommonService.FieldValueType.fv_Percentage: return Definitions.FieldValueType.fv_Percentage;
                case CommonService.FieldValueType.fv_PeriodValue: return Definitions.FieldValueType.fv_PeriodValue;
                case CommonService.FieldValueType.fv_RowVersion: return Definitions.FieldValueType.fv_RowVersion; 
                case CommonService.FieldValueType.fv_BizKeyOrder: return Definitions.FieldValueType.fv_BizKeyOrder; 
                case CommonService.FieldValueType.fv_UnitInfo: return Definitions.FieldValueType.fv_UnitInfo; 
                case CommonService.FieldValueType.fv_VersionDate: return Definitions.FieldValueType.fv_VersionDate; 
                case CommonService.FieldValueType.fv_InputOrder: return Definitions.FieldValueType.fv_InputOrder; 
                // Worked case: CommonService fv_DataVersion returns Definitions fv_DataVersion
                // here, but passing that result on to ToWSFieldValueType or ToFSFieldValueType
                // reaches their default and throws the unsupported type exception.
                case CommonService.FieldValueType.fv_DataVersion: return Definitions.FieldValueType.fv_DataVersion; 
                default: throw new Exception("unsupported type");
            }
        }

        /// <summary>
        /// Converts a DataService TableKind into the Definitions TableKind over six members:
        /// tk_Undefined, tk_System, tk_Entity, tk_Dictionary, tk_BizData and tk_UserProfile.
        /// ToWSTableKind reverses it into DataService and ToWSCTableKind into CommonService with
        /// the same six names.
        /// </summary>
        public static CaltaFen.ROL.Definitions.TableKind ToDBTableKind(DataService.TableKind wsTableKind)
        {
            switch (wsTableKind)
            {
                // tk_Undefined is passed through as a normal value rather than being rejected.
                case DataService.TableKind.tk_Undefined: return Definitions.TableKind.tk_Undefined;
                case DataService.TableKind.tk_System: return Definitions.TableKind.tk_System;
                case DataService.TableKind.tk_Entity: return Definitions.TableKind.tk_Entity;
                case DataService.TableKind.tk_Dictionary: return Definitions.TableKind.tk_Dictionary;
                case DataService.TableKind.tk_BizData: return Definitions.TableKind.tk_BizData;
                case DataService.TableKind.tk_UserProfile: return Definitions.TableKind.tk_UserProfile;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a DataService TableGatherType into the Definitions type over four members:
        /// tg_None, tg_Classify, tg_List and tg_Custom. ToWSTableGatherType and
        /// ToWSCTableGatherType go back into DataService and CommonService with the same four
        /// names.
        /// </summary>
        public static CaltaFen.ROL.Definitions.TableGatherType ToDBTableGatherType(DataService.TableGatherType wsTableGatherType)
        {
            switch (wsTableGatherType)
            {
                case DataService.TableGatherType.tg_None: return Definitions.TableGatherType.tg_None;
                case DataService.TableGatherType.tg_Classify: return Definitions.TableGatherType.tg_Classify;
                case DataService.TableGatherType.tg_List: return Definitions.TableGatherType.tg_List;
                case DataService.TableGatherType.tg_Custom: return Definitions.TableGatherType.tg_Custom;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the EntityViewService cache mode into the Definitions one over three members,
        /// ec_Complete, ec_Least and ec_Normal. The cases spell the source type out in full, which
        /// names the same enum as the parameter; ToWSEntityCacheMode reverses the same three
        /// members.
        /// </summary>
        public static CaltaFen.ROL.Definitions.EntityCacheMode ToDBEntityCacheMode(EntityViewService.EntityCacheMode wsEntityCacheMode)
        {
            switch (wsEntityCacheMode)
            {
                case CaltaFen.ROL.Client.Webservice.EntityViewService.EntityCacheMode.ec_Complete: return Definitions.EntityCacheMode.ec_Complete;
                case CaltaFen.ROL.Client.Webservice.EntityViewService.EntityCacheMode.ec_Least: return Definitions.EntityCacheMode.ec_Least;
                case CaltaFen.ROL.Client.Webservice.EntityViewService.EntityCacheMode.ec_Normal: return Definitions.EntityCacheMode.ec_Normal;
                // A cache mode other than the three listed throws rather than falling back to
                // ec_Normal or any other mode.
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the FormService form type into the Definitions FormType over six members,
        /// ft_CardInput included. An unknown value here throws the generic Exception, whereas the
        /// reverse ToWSFormType throws NotSupportedException with the value in its message, so the
        /// two directions report failures differently.
        /// </summary>
        public static CaltaFen.ROL.Definitions.FormType ToDBFormType(FormService.FormType wsFormType)
        {
            switch (wsFormType)
            {
                case FormService.FormType.ft_FixForm: return Definitions.FormType.ft_FixForm;
                case FormService.FormType.ft_FloatForm: return Definitions.FormType.ft_FloatForm;
                case FormService.FormType.ft_TextInfo: return Definitions.FormType.ft_TextInfo;
                case FormService.FormType.ft_Analysis: return Definitions.FormType.ft_Analysis;
                case FormService.FormType.ft_Attached: return Definitions.FormType.ft_Attached;
                case FormService.FormType.ft_CardInput: return Definitions.FormType.ft_CardInput;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the FormService DataRegionKind into the Definitions type over four members:
        /// dr_Simple, dr_Scroll, dr_RowList and dr_ColList. Case labels must be constants of the
        /// switched enum, so the unqualified DataRegionKind in the cases is the FormService enum of
        /// the parameter; ToWSDataRegionKind is the reverse.
        /// </summary>
        public static Definitions.DataRegionKind ToDBDataRegionKind(FormService.DataRegionKind wsDataRegionKind)
        {
            switch (wsDataRegionKind)
            {
                case DataRegionKind.dr_Simple: return Definitions.DataRegionKind.dr_Simple;
                case DataRegionKind.dr_Scroll: return Definitions.DataRegionKind.dr_Scroll;
                case DataRegionKind.dr_RowList: return Definitions.DataRegionKind.dr_RowList;
                case DataRegionKind.dr_ColList: return Definitions.DataRegionKind.dr_ColList;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the FormService DataLinkEditMode into the Definitions type over seven members,
        /// from dl_None to dl_ReadOnly. The unqualified DataLinkEditMode in the case labels has to
        /// be the parameter's FormService enum for the switch to accept them. ToWSDataLinkEditMode
        /// reverses the same seven members.
        /// </summary>
        public static Definitions.DataLinkEditMode ToDBDataLinkEditMode(FormService.DataLinkEditMode wsDataLinkEditMode)
        {
            switch (wsDataLinkEditMode)
            {
                // dl_None and dl_Default are two separate members and each maps to its own
                // Definitions member; neither stands in for unknown input.
                case DataLinkEditMode.dl_None: return Definitions.DataLinkEditMode.dl_None;
                case DataLinkEditMode.dl_Default: return Definitions.DataLinkEditMode.dl_Default;
                case DataLinkEditMode.dl_DropDown: return Definitions.DataLinkEditMode.dl_DropDown;
                case DataLinkEditMode.dl_DropDownEdit: return Definitions.DataLinkEditMode.dl_DropDownEdit;
                case DataLinkEditMode.dl_PopupDialog: return Definitions.DataLinkEditMode.dl_PopupDialog;
                case DataLinkEditMode.dl_CheckBox: return Definitions.DataLinkEditMode.dl_CheckBox;
                case DataLinkEditMode.dl_ReadOnly: return Definitions.DataLinkEditMode.dl_ReadOnly;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the TaskService TaskRunOptions into the Definitions type over ten members, from
        /// tr_None to tr_TrackingSubmitAndApproveByBothUnitAndForm. The same ten names appear in
        /// every TaskRunOptions method of the class, so a value can move between Definitions,
        /// TaskService and CommonService in any direction the methods offer without changing its
        /// name.
        /// </summary>
        public static Definitions.TaskRunOptions ToDBTaskRunOptions(TaskService.TaskRunOptions wsTaskRunOptions)
        {
            switch (wsTaskRunOptions)
            {
                case TaskService.TaskRunOptions.tr_None: return Definitions.TaskRunOptions.tr_None;
                case TaskService.TaskRunOptions.tr_SubmitWholly: return Definitions.TaskRunOptions.tr_SubmitWholly;
                case TaskService.TaskRunOptions.tr_SubmitByForm: return Definitions.TaskRunOptions.tr_SubmitByForm;
                case TaskService.TaskRunOptions.tr_SubmitAndApproveWholly: return Definitions.TaskRunOptions.tr_SubmitAndApproveWholly;
                case TaskService.TaskRunOptions.tr_SubmitAndApproveByForm: return Definitions.TaskRunOptions.tr_SubmitAndApproveByForm;
                case TaskService.TaskRunOptions.tr_TrackingSubmitAndApproveWholly: return Definitions.TaskRunOptions.tr_TrackingSubmitAndApproveWholly;
                case TaskService.TaskRunOptions.tr_TrackingSubmitAndApproveByForm: return Definitions.TaskRunOptions.tr_TrackingSubmitAndApproveByForm;
                case TaskService.TaskRunOptions.tr_SubmitByBothUnitAndForm: return Definitions.TaskRunOptions.tr_SubmitByBothUnitAndForm;
                case TaskService.TaskRunOptions.tr_SubmitAndApproveByBothUnitAndForm: return Definitions.TaskRunOptions.tr_SubmitAndApproveByBothUnitAndForm;
                case TaskService.TaskRunOptions.tr_TrackingSubmitAndApproveByBothUnitAndForm: return Definitions.TaskRunOptions.tr_TrackingSubmitAndApproveByBothUnitAndForm;
                // The switch matches whole values only, so a value equal to none of the ten labels
                // throws here.
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the FormulaService FormulaCheckKind into the Definitions type over four
        /// members: fc_None, fc_Error, fc_Warning and fc_Hint. The unqualified FormulaCheckKind in
        /// the labels is the parameter's FormulaService enum; ToWSFormulaCheckKind reverses the
        /// mapping.
        /// </summary>
        public static Definitions.FormulaCheckKind ToDBFormulaCheckKind(FormulaService.FormulaCheckKind wsFormulaCheckKind)
        {
            switch (wsFormulaCheckKind)
            {
                case FormulaCheckKind.fc_None: return Definitions.FormulaCheckKind.fc_None;
                // fc_Error is a check kind to convert, not a failure of the conversion; it returns
                // normally.
                case FormulaCheckKind.fc_Error: return Definitions.FormulaCheckKind.fc_Error;
                case FormulaCheckKind.fc_Warning: return Definitions.FormulaCheckKind.fc_Warning;
                case FormulaCheckKind.fc_Hint: return Definitions.FormulaCheckKind.fc_Hint;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the TaskService TaskSubmitCheckLevel into the Definitions type over four
        /// members: ts_IgnoreAll, ts_IgnoreHint, ts_IgnoreWarnningAndHint and ts_NoIgnore. The
        /// names, spelling included, must match in every enum involved because each case writes
        /// them out by hand.
        /// </summary>
        public static CaltaFen.ROL.Definitions.TaskSubmitCheckLevel ToDBTaskSubmitCheckLevel(TaskService.TaskSubmitCheckLevel wsTaskSubmitCheckLevel)
        {
            switch (wsTaskSubmitCheckLevel)
            {
                case TaskService.TaskSubmitCheckLevel.ts_IgnoreAll: return Definitions.TaskSubmitCheckLevel.ts_IgnoreAll;
                case TaskService.TaskSubmitCheckLevel.ts_IgnoreHint: return Definitions.TaskSubmitCheckLevel.ts_IgnoreHint;
                case TaskService.TaskSubmitCheckLevel.ts_IgnoreWarnningAndHint: return Definitions.TaskSubmitCheckLevel.ts_IgnoreWarnningAndHint;
                case TaskService.TaskSubmitCheckLevel.ts_NoIgnore: return Definitions.TaskSubmitCheckLevel.ts_NoIgnore;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the TableAuthService TableAuthMode into the Definitions type over five members:
        /// ta_ColAuth, ta_CrossAuth, ta_Default, ta_NoAuth and ta_RowAuth. The cases are not listed
        /// in declaration order, which has no effect on a switch. ToWSTableAuthAuthMode reverses
        /// the same five.
        /// </summary>
        public static CaltaFen.ROL.Definitions.TableAuthMode ToDBTableAuthAuthMode(TableAuthService.TableAuthMode wsAuthMode)
        {
            switch (wsAuthMode)
            {
                case TableAuthMode.ta_ColAuth: return Definitions.TableAuthMode.ta_ColAuth;
                case TableAuthMode.ta_CrossAuth: return Definitions.TableAuthMode.ta_CrossAuth;
                case TableAuthMode.ta_Default: return Definitions.TableAuthMode.ta_Default;
                case TableAuthMode.ta_NoAuth: return Definitions.TableAuthMode.ta_NoAuth;
                case TableAuthMode.ta_RowAuth: return Definitions.TableAuthMode.ta_RowAuth;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the CommonService MasterEntityType into the ParamCheck.Enum MasterEntityType
        /// over thirteen members, me_None through me_FormulaScheme. ToCSEntityType lists the same
        /// thirteen in the other direction, so the two are inverses over those members: for example
        /// CommonService me_PrintTemplet becomes ParamCheck me_PrintTemplet here and comes back as
        /// CommonService me_PrintTemplet.
        /// </summary>
        public static CaltaFen.ROL.ParamCheck.Enum.MasterEntityType ToDBEntityType(CommonService.MasterEntityType wsMasterEntityType)
        {
            switch (wsMasterEntityType)
            {
                case CommonService.MasterEntityType.me_DataLink: return ParamCheck.Enum.MasterEntityType.me_DataLink;
                case CommonService.MasterEntityType.me_EntityView: return ParamCheck.Enum.MasterEntityType.me_EntityView;
                case CommonService.MasterEntityType.me_Field: return ParamCheck.Enum.MasterEntityType.me_Field;
                case CommonService.MasterEntityType.me_Form: return ParamCheck.Enum.MasterEntityType.me_Form;
                case CommonService.MasterEntityType.me_Formula: return ParamCheck.Enum.MasterEntityType.me_Formula;
                // me_None is converted like the other members rather than treated as absent input.
                case CommonService.MasterEntityType.me_None: return ParamCheck.Enum.MasterEntityType.me_None;
                case CommonService.MasterEntityType.me_PrintTemplet: return ParamCheck.Enum.MasterEntityType.me_PrintTemplet;
                case CommonService.MasterEntityType.me_Region: return ParamCheck.Enum.MasterEntityType.me_Region;
                case CommonService.MasterEntityType.me_Table: return ParamCheck.Enum.MasterEntityType.me_Table;
                case CommonService.MasterEntityType.me_Task: return ParamCheck.Enum.MasterEntityType.me_Task;
                case CommonService.MasterEntityType.me_TaskLink: return ParamCheck.Enum.MasterEntityType.me_TaskLink;
                case CommonService.MasterEntityType.me_FormGroup: return ParamCheck.Enum.MasterEntityType.me_FormGroup;
                case CommonService.MasterEntityType.me_FormulaScheme: return ParamCheck.Enum.MasterEntityType.me_FormulaScheme;
                // A value outside the thirteen labels throws; adding a member to either
                // MasterEntityType needs a case here and in ToCSEntityType to keep the pair
                // inverse.
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a ParamCheck.Enum MasterEntityType back into the CommonService enum over the
        /// same thirteen members as ToDBEntityType.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.CommonService.MasterEntityType ToCSEntityType(CaltaFen.ROL.ParamCheck.Enum.MasterEntityType dbMasterEntityType)
        {
            switch (dbMasterEntityType)
            {
                case ParamCheck.Enum.MasterEntityType.me_DataLink: return CommonService.MasterEntityType.me_DataLink;
                case ParamCheck.Enum.MasterEntityType.me_EntityView: return CommonService.MasterEntityType.me_EntityView;
                case ParamCheck.Enum.MasterEntityType.me_Field: return CommonService.MasterEntityType.me_Field;
                case ParamCheck.Enum.MasterEntityType.me_Form: return CommonService.MasterEntityType.me_Form;
                case ParamCheck.Enum.MasterEntityType.me_Formula: return CommonService.MasterEntityType.me_Formula;
                case ParamCheck.Enum.MasterEntityType.me_None: return CommonService.MasterEntityType.me_None;
                case ParamCheck.Enum.MasterEntityType.me_PrintTemplet: return CommonService.MasterEntityType.me_PrintTemplet;
                case ParamCheck.Enum.MasterEntityType.me_Region: return CommonService.MasterEntityType.me_Region;
                case ParamCheck.Enum.MasterEntityType.me_Table: return CommonService.MasterEntityType.me_Table;
                case ParamCheck.Enum.MasterEntityType.me_Task: return CommonService.MasterEntityType.me_Task;
                case ParamCheck.Enum.MasterEntityType.me_TaskLink: return CommonService.MasterEntityType.me_TaskLink;
                // This case is spelled with fully qualified names while its neighbours use short
                // ones; both forms name the same two enums, so it behaves like the other twelve
                // cases.
                case CaltaFen.ROL.ParamCheck.Enum.MasterEntityType.me_FormGroup: return CaltaFen.ROL.Client.Webservice.CommonService.MasterEntityType.me_FormGroup;
                case ParamCheck.Enum.MasterEntityType.me_FormulaScheme: return CommonService.MasterEntityType.me_FormulaScheme;

                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the CommonService Serverity into the ParamCheck.Enum Serverity over five
        /// members: Critical, Fatal, None, Suggestion and Warning. ToCSServerity reverses the same
        /// five, so a severity survives a round trip unchanged.
        /// </summary>
        public static CaltaFen.ROL.ParamCheck.Enum.Serverity ToDBServerity(CommonService.Serverity wsServerity)
        {
            switch (wsServerity)
            {
                case CommonService.Serverity.Critical: return ParamCheck.Enum.Serverity.Critical;
                // Fatal is returned as a value like the others; no severity makes this method
                // throw, only an unlisted value does.
                case CommonService.Serverity.Fatal: return ParamCheck.Enum.Serverity.Fatal;
                case CommonService.Serverity.None: return ParamCheck.Enum.Serverity.None;
                case CommonService.Serverity.Suggestion: return ParamCheck.Enum.Serverity.Suggestion;
                case CommonService.Serverity.Warning: return ParamCheck.Enum.Serverity.Warning;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a ParamCheck.Enum Serverity back into the CommonService enum over the same five
        /// members as ToDBServerity.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.CommonService.Serverity ToCSServerity(CaltaFen.ROL.ParamCheck.Enum.Serverity dbServerity)
        {
            switch (dbServerity)
            {
                case ParamCheck.Enum.Serverity.Critical: return CommonService.Serverity.Critical;
                case ParamCheck.Enum.Serverity.Fatal: return CommonService.Serverity.Fatal;
                case ParamCheck.Enum.Serverity.None: return CommonService.Serverity.None;
                case ParamCheck.Enum.Serverity.Suggestion: return CommonService.Serverity.Suggestion;
                case ParamCheck.Enum.Serverity.Warning: return CommonService.Serverity.Warning;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the CommonService ObjType into the ObjType under ParamCheck.ParamCheck over
        /// four members: Field, Form, Formula and None. ToCSObjectType reverses the same four.
        /// </summary>
        public static CaltaFen.ROL.ParamCheck.ParamCheck.ObjType ToDBObjectType(CommonService.ObjType wsObjType)
        {
            switch (wsObjType)
            {
                case CommonService.ObjType.Field: return ParamCheck.ParamCheck.ObjType.Field;
                case CommonService.ObjType.Form: return ParamCheck.ParamCheck.ObjType.Form;
                case CommonService.ObjType.Formula: return ParamCheck.ParamCheck.ObjType.Formula;
                case CommonService.ObjType.None: return ParamCheck.ParamCheck.ObjType.None;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the ObjType under ParamCheck.ParamCheck back into the CommonService ObjType
        /// over the same four members as ToDBObjectType.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.CommonService.ObjType ToCSObjectType(CaltaFen.ROL.ParamCheck.ParamCheck.ObjType dbObjType)
        {
            switch (dbObjType)
            {
                case ParamCheck.ParamCheck.ObjType.Field: return CommonService.ObjType.Field;
                case ParamCheck.ParamCheck.ObjType.Form: return CommonService.ObjType.Form;
                case ParamCheck.ParamCheck.ObjType.Formula: return CommonService.ObjType.Formula;
                case ParamCheck.ParamCheck.ObjType.None: return CommonService.ObjType.None;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the CommonService ExceptionUpdateType into the ExceptionUpdateType under
        /// ParamCheck.ParamCheck. Besides the three single members Auto, Manual and UnHandler it
        /// handles two OR-ed combinations, Manual with Auto and UnHandler with Manual, rebuilding
        /// each from the target enum's own members. It never throws: every other value becomes
        /// UnHandler.
        /// </summary>
        public static CaltaFen.ROL.ParamCheck.ParamCheck.ExceptionUpdateType ToDBExceptionUpdateType(CommonService.ExceptionUpdateType wsExceptionUpdateType)
        {
            switch (wsExceptionUpdateType)
            {
                case CommonService.ExceptionUpdateType.Auto: return ParamCheck.ParamCheck.ExceptionUpdateType.Auto;
                case CommonService.ExceptionUpdateType.Manual: return ParamCheck.ParamCheck.ExceptionUpdateType.Manual;
                case CommonService.ExceptionUpdateType.UnHandler: return ParamCheck.ParamCheck.ExceptionUpdateType.UnHandler;
                // Case labels in one switch must be distinct constants, so Manual|Auto and
                // UnHandler|Manual are values different from each single member. The result is
                // built by OR-ing the target's own Manual and Auto, so it does not depend on the
                // two enums using the same numbers.
                case CommonService.ExceptionUpdateType.Manual | CommonService.ExceptionUpdateType.Auto: return ParamCheck.ParamCheck.ExceptionUpdateType.Manual | ParamCheck.ParamCheck.ExceptionUpdateType.Auto;
                case CommonService.ExceptionUpdateType.UnHandler | CommonService.ExceptionUpdateType.Manual: return ParamCheck.ParamCheck.ExceptionUpdateType.UnHandler | ParamCheck.ParamCheck.ExceptionUpdateType.Manual;
                // Any value equal to none of the five labels becomes plain UnHandler instead of
                // throwing. For example, if Manual, Auto and UnHandler are OR-ed together and the
                // result matches no label, this returns UnHandler and the Manual and Auto parts
                // are dropped.
                default: return ParamCheck.ParamCheck.ExceptionUpdateType.UnHandler;
            }
        }
        /// <summary>
        /// Mirrors ToDBExceptionUpdateType from the ParamCheck.ParamCheck enum into the
        /// CommonService one: the same three single members, the same two combinations, and
        /// UnHandler for anything else. A value matching one of the five labels round-trips
        /// unchanged; any other value comes back as UnHandler from either direction.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.CommonService.ExceptionUpdateType ToCSExceptionUpdateType(CaltaFen.ROL.ParamCheck.ParamCheck.ExceptionUpdateType dbExceptionUpdateType)
        {
            switch (dbExceptionUpdateType)
            {
                case ParamCheck.ParamCheck.ExceptionUpdateType.Auto: return CommonService.ExceptionUpdateType.Auto;
                case ParamCheck.ParamCheck.ExceptionUpdateType.Manual: return CommonService.ExceptionUpdateType.Manual;
                case ParamCheck.ParamCheck.ExceptionUpdateType.UnHandler: return CommonService.ExceptionUpdateType.UnHandler;
                case ParamCheck.ParamCheck.ExceptionUpdateType.Manual | ParamCheck.ParamCheck.ExceptionUpdateType.Auto: return CommonService.ExceptionUpdateType.Manual | CommonService.ExceptionUpdateType.Auto;
                case ParamCheck.ParamCheck.ExceptionUpdateType.UnHandler | ParamCheck.ParamCheck.ExceptionUpdateType.Manual: return CommonService.ExceptionUpdateType.UnHandler | CommonService.ExceptionUpdateType.Manual;
                // Falls back to UnHandler rather than throwing, unlike almost every other
                // conversion in the class.
                default: return CommonService.ExceptionUpdateType.UnHandler;
            }
        }
        /// <summary>
        /// Converts the TaskService TaskPeriodWriteType into the Definitions type over three
        /// members: tpw_Allow, tpw_ByDate and tpw_Denied. ToWSTaskPeriodWriteType reverses the same
        /// three.
        /// </summary>
        public static Definitions.TaskPeriodWriteType ToDBTaskPeriodWriteType(TaskService.TaskPeriodWriteType wsTaskPeriodWriteType)
        {
            switch (wsTaskPeriodWriteType)
            {
                case TaskService.TaskPeriodWriteType.tpw_Allow: return Definitions.TaskPeriodWriteType.tpw_Allow;
                case TaskService.TaskPeriodWriteType.tpw_ByDate: return Definitions.TaskPeriodWriteType.tpw_ByDate;
                case TaskService.TaskPeriodWriteType.tpw_Denied: return Definitions.TaskPeriodWriteType.tpw_Denied;
                // A value other than the three listed throws; it is not treated as tpw_Denied or
                // any other member.
                default: throw new Exception("unsupported type");
            }
        }
        #endregion

        #region==数据库类型<-->换--->Data Service的服务数据类型==-------------------

        /// <summary>
        /// Converts a Definitions FieldType into the DataService field type over the same thirteen
        /// members as ToDBFieldType, its inverse. Values going to FormService need ToFSFieldType
        /// instead, because the two services declare separate enum types even though the member
        /// names are the same.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.DataService.FieldType ToWSFieldType(CaltaFen.ROL.Definitions.FieldType dbFieldType)
        {
            switch (dbFieldType)
            {
                case Definitions.FieldType.ft_Error: return DataService.FieldType.ft_Error;
                case Definitions.FieldType.ft_Float: return DataService.FieldType.ft_Float;
                case Definitions.FieldType.ft_String: return DataService.FieldType.ft_String;
                case Definitions.FieldType.ft_Integer: return DataService.FieldType.ft_Integer;
                case Definitions.FieldType.ft_Logic: return DataService.FieldType.ft_Logic;
                case Definitions.FieldType.ft_Date: return DataService.FieldType.ft_Date;
                case Definitions.FieldType.ft_DateTime: return DataService.FieldType.ft_DateTime;
                case Definitions.FieldType.ft_Guid: return DataService.FieldType.ft_Guid;
                case Definitions.FieldType.ft_Decimal: return DataService.FieldType.ft_Decimal;
                case Definitions.FieldType.ft_Text: return DataService.FieldType.ft_Text;
                case Definitions.FieldType.ft_Picture: return DataService.FieldType.ft_Picture;
                case Definitions.FieldType.ft_Binary: return DataService.FieldType.ft_Binary;
                case Definitions.FieldType.ft_TimeStamp: return DataService.FieldType.ft_TimeStamp;

                // An unlisted Definitions field type throws the generic exception without naming
                // the value.
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions FieldType into the FormService field type over thirteen members.
        /// The FormService enum is a different type from the DataService one in the namespace next
        /// to it, so the result of ToWSFieldType cannot be used where a FormService value is
        /// expected; this method covers that direction.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.FormService.FieldType ToFSFieldType(CaltaFen.ROL.Definitions.FieldType dbFieldType)
        {
            switch (dbFieldType)
            {
                case Definitions.FieldType.ft_Error: return FormService.FieldType.ft_Error;
                case Definitions.FieldType.ft_Float: return FormService.FieldType.ft_Float;
                case Definitions.FieldType.ft_String: return FormService.FieldType.ft_String;
                case Definitions.FieldType.ft_Integer: return FormService.FieldType.ft_Integer;
                case Definitions.FieldType.ft_Logic: return FormService.FieldType.ft_Logic;
                case Definitions.FieldType.ft_Date: return FormService.FieldType.ft_Date;
                case Definitions.FieldType.ft_DateTime: return FormService.FieldType.ft_DateTime;
                case Definitions.FieldType.ft_Guid: return FormService.FieldType.ft_Guid;
                case Definitions.FieldType.ft_Decimal: return FormService.FieldType.ft_Decimal;
                case Definitions.FieldType.ft_Text: return FormService.FieldType.ft_Text;
                case Definitions.FieldType.ft_Picture: return FormService.FieldType.ft_Picture;
                case Definitions.FieldType.ft_Binary: return FormService.FieldType.ft_Binary;
                case Definitions.FieldType.ft_TimeStamp: return FormService.FieldType.ft_TimeStamp;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions FieldGatherType into the DataService enum over the seven members
        /// fg_None to fg_ReCalculate; ToDBFieldGatherType with the DataService overload is its
        /// inverse.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.DataService.FieldGatherType ToWSFieldGatherType(CaltaFen.ROL.Definitions.FieldGatherType dbFieldGatherType)
        {
            switch (dbFieldGatherType)
            {
                case Definitions.FieldGatherType.fg_None: return DataService.FieldGatherType.fg_None;
                case Definitions.FieldGatherType.fg_Sum: return DataService.FieldGatherType.fg_Sum;
                case Definitions.FieldGatherType.fg_Count: return DataService.FieldGatherType.fg_Count;
                case Definitions.FieldGatherType.fg_Avg: return DataService.FieldGatherType.fg_Avg;
                case Definitions.FieldGatherType.fg_Min: return DataService.FieldGatherType.fg_Min;
                case Definitions.FieldGatherType.fg_Max: return DataService.FieldGatherType.fg_Max;
                case Definitions.FieldGatherType.fg_ReCalculate: return DataService.FieldGatherType.fg_ReCalculate;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions FieldGatherType into the FormService enum over the same seven
        /// members as ToWSFieldGatherType, for callers that need the FormService type.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.FormService.FieldGatherType ToFSFieldGatherType(CaltaFen.ROL.Definitions.FieldGatherType dbFieldGatherType)
        {
            switch (dbFieldGatherType)
            {
                case Definitions.FieldGatherType.fg_None: return FormService.FieldGatherType.fg_None;
                case Definitions.FieldGatherType.fg_Sum: return FormService.FieldGatherType.fg_Sum;
                case Definitions.FieldGatherType.fg_Count: return FormService.FieldGatherType.fg_Count;
                case Definitions.FieldGatherType.fg_Avg: return FormService.FieldGatherType.fg_Avg;
                case Definitions.FieldGatherType.fg_Min: return FormService.FieldGatherType.fg_Min;
                case Definitions.FieldGatherType.fg_Max: return FormService.FieldGatherType.fg_Max;
                case Definitions.FieldGatherType.fg_ReCalculate: return FormService.FieldGatherType.fg_ReCalculate;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions FieldValueType into the DataService enum over ten members,
        /// fv_Default to fv_InputOrder. fv_DataVersion has no case, so that value, which only the
        /// CommonService overload of ToDBFieldValueType produces, reaches the default and throws.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.DataService.FieldValueType ToWSFieldValueType(CaltaFen.ROL.Definitions.FieldValueType dbFieldValueType)
        {
            switch (dbFieldValueType)
            {
                case Definitions.FieldValueType.fv_Default: return DataService.FieldValueType.fv_Default;
                case Definitions.FieldValueType.fv_TimePoint: return DataService.FieldValueType.fv_TimePoint;
                case Definitions.FieldValueType.fv_Periodic: return DataService.FieldValueType.fv_Periodic;
                case Definitions.FieldValueType.fv_Percentage: return DataService.FieldValueType.fv_Percentage;
                case Definitions.FieldValueType.fv_PeriodValue: return DataService.FieldValueType.fv_PeriodValue;
                case Definitions.FieldValueType.fv_RowVersion: return DataService.FieldValueType.fv_RowVersion;
                case Definitions.FieldValueType.fv_BizKeyOrder: return DataService.FieldValueType.fv_BizKeyOrder;
                case Definitions.FieldValueType.fv_UnitInfo: return DataService.FieldValueType.fv_UnitInfo;
                case Definitions.FieldValueType.fv_VersionDate: return DataService.FieldValueType.fv_VersionDate;
                case Definitions.FieldValueType.fv_InputOrder: return DataService.FieldValueType.fv_InputOrder;

                // Any Definitions value other than the ten listed, fv_DataVersion included, throws
                // here.
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions FieldValueType into the FormService enum over the same ten
        /// members as ToWSFieldValueType; fv_DataVersion has no case here either and throws.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.FormService.FieldValueType ToFSFieldValueType(CaltaFen.ROL.Definitions.FieldValueType dbFieldValueType)
        {
            switch (dbFieldValueType)
            {
                case Definitions.FieldValueType.fv_Default: return FormService.FieldValueType.fv_Default;
                case Definitions.FieldValueType.fv_TimePoint: return FormService.FieldValueType.fv_TimePoint;
                case Definitions.FieldValueType.fv_Periodic: return FormService.FieldValueType.fv_Periodic;
                case Definitions.FieldValueType.fv_Percentage: return FormService.FieldValueType.fv_Percentage;
                case Definitions.FieldValueType.fv_PeriodValue: return FormService.FieldValueType.fv_PeriodValue;
                case Definitions.FieldValueType.fv_RowVersion: return FormService.FieldValueType.fv_RowVersion;
                case Definitions.FieldValueType.fv_BizKeyOrder: return FormService.FieldValueType.fv_BizKeyOrder;
                case Definitions.FieldValueType.fv_UnitInfo: return FormService.FieldValueType.fv_UnitInfo;
                case Definitions.FieldValueType.fv_VersionDate: return FormService.FieldValueType.fv_VersionDate;
                case Definitions.FieldValueType.fv_InputOrder: return FormService.FieldValueType.fv_InputOrder;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions TableKind into the DataService enum over the six members
        /// tk_Undefined to tk_UserProfile; the DataService overload of ToDBTableKind is its
        /// inverse.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.DataService.TableKind ToWSTableKind(CaltaFen.ROL.Definitions.TableKind dbTableKind)
        {
            switch (dbTableKind)
            {
                case Definitions.TableKind.tk_Undefined: return DataService.TableKind.tk_Undefined;
                case Definitions.TableKind.tk_System: return DataService.TableKind.tk_System;
                case Definitions.TableKind.tk_Entity: return DataService.TableKind.tk_Entity;
                case Definitions.TableKind.tk_Dictionary: return DataService.TableKind.tk_Dictionary;
                case Definitions.TableKind.tk_BizData: return DataService.TableKind.tk_BizData;
                case Definitions.TableKind.tk_UserProfile: return DataService.TableKind.tk_UserProfile;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions TableGatherType into the DataService enum over four members:
        /// tg_None, tg_Classify, tg_List and tg_Custom.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.DataService.TableGatherType ToWSTableGatherType(CaltaFen.ROL.Definitions.TableGatherType dbTableGatherType)
        {
            switch (dbTableGatherType)
            {
                case Definitions.TableGatherType.tg_None: return DataService.TableGatherType.tg_None;
                case Definitions.TableGatherType.tg_Classify: return DataService.TableGatherType.tg_Classify;
                case Definitions.TableGatherType.tg_List: return DataService.TableGatherType.tg_List;
                case Definitions.TableGatherType.tg_Custom: return DataService.TableGatherType.tg_Custom;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions TableGatherType into the CommonService enum over the same four
        /// members as ToWSTableGatherType, for callers working with CommonService types.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.CommonService.TableGatherType ToWSCTableGatherType(CaltaFen.ROL.Definitions.TableGatherType dbTableGatherType)
        {
            switch (dbTableGatherType)
            {
                case Definitions.TableGatherType.tg_None: return CommonService.TableGatherType.tg_None;
                case Definitions.TableGatherType.tg_Classify: return CommonService.TableGatherType.tg_Classify;
                case Definitions.TableGatherType.tg_List: return CommonService.TableGatherType.tg_List;
                case Definitions.TableGatherType.tg_Custom: return CommonService.TableGatherType.tg_Custom;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions TableKind into the CommonService enum over the same six members
        /// as ToWSTableKind. The cases are in a different order from that method; a switch does not
        /// depend on case order, so both give the same member names.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.CommonService.TableKind ToWSCTableKind(CaltaFen.ROL.Definitions.TableKind dbTableKind)
        {
            switch (dbTableKind)
            {
                case Definitions.TableKind.tk_BizData: return CommonService.TableKind.tk_BizData;
                case Definitions.TableKind.tk_Dictionary: return CommonService.TableKind.tk_Dictionary;
                case Definitions.TableKind.tk_Entity: return CommonService.TableKind.tk_Entity;
                case Definitions.TableKind.tk_System: return CommonService.TableKind.tk_System;
                case Definitions.TableKind.tk_Undefined: return CommonService.TableKind.tk_Undefined;
                case Definitions.TableKind.tk_UserProfile: return CommonService.TableKind.tk_UserProfile;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions FormType into the CommonService enum over five cases;
        /// ft_CardInput, or any other value without a case, reaches the default and throws the
        /// generic exception, while ToWSFormType converts it into FormService.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.CommonService.FormType ToWSCFormType(CaltaFen.ROL.Definitions.FormType dbTableKind)
        {
            switch (dbTableKind)
            {
                case Definitions.FormType.ft_Analysis: return CommonService.FormType.ft_Analysis;
                case Definitions.FormType.ft_Attached: return CommonService.FormType.ft_Attached;
                case Definitions.FormType.ft_FixForm: return CommonService.FormType.ft_FixForm;
                case Definitions.FormType.ft_FloatForm: return CommonService.FormType.ft_FloatForm;
                case Definitions.FormType.ft_TextInfo: return CommonService.FormType.ft_TextInfo;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions EntityCacheMode into the EntityViewService enum over ec_Complete,
        /// ec_Least and ec_Normal, the inverse of ToDBEntityCacheMode.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.EntityViewService.EntityCacheMode ToWSEntityCacheMode(CaltaFen.ROL.Definitions.EntityCacheMode dbEntityCacheMode)
        {
            switch (dbEntityCacheMode)
            {
                case Definitions.EntityCacheMode.ec_Complete: return EntityViewService.EntityCacheMode.ec_Complete;
                case Definitions.EntityCacheMode.ec_Least: return EntityViewService.EntityCacheMode.ec_Least;
                case Definitions.EntityCacheMode.ec_Normal: return EntityViewService.EntityCacheMode.ec_Normal;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// The form service form type has a ft_CardInput member, which this method and
        /// ToDBFormType map; ToWSCFormType lists only the other five form types.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.FormService.FormType ToWSFormType(CaltaFen.ROL.Definitions.FormType dbFormType)
        {
            // Switches over six form types, from ft_FixForm to ft_CardInput, each mapped to the
            // FormService member of the same name.
            switch (dbFormType)
            {
                case Definitions.FormType.ft_FixForm: return FormService.FormType.ft_FixForm;
                case Definitions.FormType.ft_FloatForm: return FormService.FormType.ft_FloatForm;
                case Definitions.FormType.ft_TextInfo: return FormService.FormType.ft_TextInfo;
                case Definitions.FormType.ft_Analysis: return FormService.FormType.ft_Analysis;
                case Definitions.FormType.ft_Attached: return FormService.FormType.ft_Attached;
                case Definitions.FormType.ft_CardInput: return FormService.FormType.ft_CardInput;
                // Unlike the other defaults in the class, this one throws NotSupportedException
                // and appends the value's ToString, so the message shows the rejected member name
                // or, for an unnamed value, its number. NotSupportedException derives from
                // Exception, so a caller catching Exception still catches it.
                default: throw new NotSupportedException("不支持的表单类型：" + dbFormType.ToString());
            }
        }
        /// <summary>
        /// Converts a Definitions DataRegionKind into the FormService enum over dr_Simple,
        /// dr_Scroll, dr_RowList and dr_ColList, the inverse of ToDBDataRegionKind.
        /// </summary>
        public static FormService.DataRegionKind ToWSDataRegionKind(CaltaFen.ROL.Definitions.DataRegionKind dbDataRegionKind)
        {
            switch (dbDataRegionKind)
            {
                case CaltaFen.ROL.Definitions.DataRegionKind.dr_Simple: return FormService.DataRegionKind.dr_Simple;
                case CaltaFen.ROL.Definitions.DataRegionKind.dr_Scroll: return FormService.DataRegionKind.dr_Scroll;
                case CaltaFen.ROL.Definitions.DataRegionKind.dr_RowList: return FormService.DataRegionKind.dr_RowList;
                case CaltaFen.ROL.Definitions.DataRegionKind.dr_ColList: return FormService.DataRegionKind.dr_ColList;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions DataLinkEditMode into the FormService enum over seven members.
        /// The returned unqualified DataLinkEditMode values must convert to the declared return
        /// type, so they are the FormService members; ToDBDataLinkEditMode is the inverse.
        /// </summary>
        public static FormService.DataLinkEditMode ToWSDataLinkEditMode(CaltaFen.ROL.Definitions.DataLinkEditMode dbDataLinkEditMode)
        {
            switch (dbDataLinkEditMode)
            {
                case CaltaFen.ROL.Definitions.DataLinkEditMode.dl_None: return DataLinkEditMode.dl_None;
                case CaltaFen.ROL.Definitions.DataLinkEditMode.dl_Default: return DataLinkEditMode.dl_Default;
                case CaltaFen.ROL.Definitions.DataLinkEditMode.dl_DropDown: return DataLinkEditMode.dl_DropDown;
                case CaltaFen.ROL.Definitions.DataLinkEditMode.dl_DropDownEdit: return DataLinkEditMode.dl_DropDownEdit;
                case CaltaFen.ROL.Definitions.DataLinkEditMode.dl_PopupDialog: return DataLinkEditMode.dl_PopupDialog;
                case CaltaFen.ROL.Definitions.DataLinkEditMode.dl_CheckBox: return DataLinkEditMode.dl_CheckBox;
                case CaltaFen.ROL.Definitions.DataLinkEditMode.dl_ReadOnly: return DataLinkEditMode.dl_ReadOnly;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions TaskRunOptions into the TaskService enum over the ten tr_
        /// members; the inverse is ToDBTaskRunOptions.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.TaskService.TaskRunOptions ToWSTaskRunOptions(CaltaFen.ROL.Definitions.TaskRunOptions dbTaskRunOptions)
        {
            switch (dbTaskRunOptions)
            {
                case Definitions.TaskRunOptions.tr_None: return TaskService.TaskRunOptions.tr_None;
                case Definitions.TaskRunOptions.tr_SubmitWholly: return TaskService.TaskRunOptions.tr_SubmitWholly;
                case Definitions.TaskRunOptions.tr_SubmitByForm: return TaskService.TaskRunOptions.tr_SubmitByForm;
                case Definitions.TaskRunOptions.tr_SubmitAndApproveWholly: return TaskService.TaskRunOptions.tr_SubmitAndApproveWholly;
                case Definitions.TaskRunOptions.tr_SubmitAndApproveByForm: return TaskService.TaskRunOptions.tr_SubmitAndApproveByForm;
                case Definitions.TaskRunOptions.tr_TrackingSubmitAndApproveWholly: return TaskService.TaskRunOptions.tr_TrackingSubmitAndApproveWholly;
                case Definitions.TaskRunOptions.tr_TrackingSubmitAndApproveByForm: return TaskService.TaskRunOptions.tr_TrackingSubmitAndApproveByForm;
                case Definitions.TaskRunOptions.tr_SubmitByBothUnitAndForm: return TaskService.TaskRunOptions.tr_SubmitByBothUnitAndForm;
                case Definitions.TaskRunOptions.tr_SubmitAndApproveByBothUnitAndForm: return TaskService.TaskRunOptions.tr_SubmitAndApproveByBothUnitAndForm;
                case Definitions.TaskRunOptions.tr_TrackingSubmitAndApproveByBothUnitAndForm: return TaskService.TaskRunOptions.tr_TrackingSubmitAndApproveByBothUnitAndForm;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions TaskRunOptions into the CommonService enum over the same ten
        /// members. Because names are carried through unchanged, passing the result to
        /// ToTSTaskRunOptions gives the same TaskService member as calling ToWSTaskRunOptions
        /// directly: Definitions tr_SubmitByForm becomes CommonService tr_SubmitByForm, then
        /// TaskService tr_SubmitByForm.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.CommonService.TaskRunOptions ToWCTaskRunOptions(CaltaFen.ROL.Definitions.TaskRunOptions dbTaskRunOptions)
        {
            switch (dbTaskRunOptions)
            {
                case Definitions.TaskRunOptions.tr_None: return CommonService.TaskRunOptions.tr_None;
                case Definitions.TaskRunOptions.tr_SubmitWholly: return CommonService.TaskRunOptions.tr_SubmitWholly;
                case Definitions.TaskRunOptions.tr_SubmitByForm: return CommonService.TaskRunOptions.tr_SubmitByForm;
                case Definitions.TaskRunOptions.tr_SubmitAndApproveWholly: return CommonService.TaskRunOptions.tr_SubmitAndApproveWholly;
                case Definitions.TaskRunOptions.tr_SubmitAndApproveByForm: return CommonService.TaskRunOptions.tr_SubmitAndApproveByForm;
                case Definitions.TaskRunOptions.tr_TrackingSubmitAndApproveWholly: return CommonService.TaskRunOptions.tr_TrackingSubmitAndApproveWholly;
                case Definitions.TaskRunOptions.tr_TrackingSubmitAndApproveByForm: return CommonService.TaskRunOptions.tr_TrackingSubmitAndApproveByForm;
                case Definitions.TaskRunOptions.tr_SubmitByBothUnitAndForm: return CommonService.TaskRunOptions.tr_SubmitByBothUnitAndForm;
                case Definitions.TaskRunOptions.tr_SubmitAndApproveByBothUnitAndForm: return CommonService.TaskRunOptions.tr_SubmitAndApproveByBothUnitAndForm;
                case Definitions.TaskRunOptions.tr_TrackingSubmitAndApproveByBothUnitAndForm: return CommonService.TaskRunOptions.tr_TrackingSubmitAndApproveByBothUnitAndForm;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts directly between two service namespaces, from the TaskService TaskRunOptions to
        /// the CommonService one, over ten members, without going through the Definitions type.
        /// Despite the parameter name it takes a TaskService value; ToTSTaskRunOptions is its
        /// inverse.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.CommonService.TaskRunOptions ToWSTaskRunOptionsFormTaskService(CaltaFen.ROL.Client.Webservice.TaskService.TaskRunOptions dbTaskRunOptions)
        {
            switch (dbTaskRunOptions)
            {
                case TaskService.TaskRunOptions.tr_None: return CommonService.TaskRunOptions.tr_None;
                case TaskService.TaskRunOptions.tr_SubmitWholly: return CommonService.TaskRunOptions.tr_SubmitWholly;
                case TaskService.TaskRunOptions.tr_SubmitByForm: return CommonService.TaskRunOptions.tr_SubmitByForm;
                case TaskService.TaskRunOptions.tr_SubmitAndApproveWholly: return CommonService.TaskRunOptions.tr_SubmitAndApproveWholly;
                case TaskService.TaskRunOptions.tr_SubmitAndApproveByForm: return CommonService.TaskRunOptions.tr_SubmitAndApproveByForm;
                case TaskService.TaskRunOptions.tr_TrackingSubmitAndApproveWholly: return CommonService.TaskRunOptions.tr_TrackingSubmitAndApproveWholly;
                case TaskService.TaskRunOptions.tr_TrackingSubmitAndApproveByForm: return CommonService.TaskRunOptions.tr_TrackingSubmitAndApproveByForm;
                case TaskService.TaskRunOptions.tr_SubmitByBothUnitAndForm: return CommonService.TaskRunOptions.tr_SubmitByBothUnitAndForm;
                case TaskService.TaskRunOptions.tr_SubmitAndApproveByBothUnitAndForm: return CommonService.TaskRunOptions.tr_SubmitAndApproveByBothUnitAndForm;
                case TaskService.TaskRunOptions.tr_TrackingSubmitAndApproveByBothUnitAndForm: return CommonService.TaskRunOptions.tr_TrackingSubmitAndApproveByBothUnitAndForm;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the TaskService TaskSubmitCheckLevel directly into the CommonService enum over
        /// four members; ToTSTaskSubmitCheckLevel goes the other way with the same names.
        /// </summary>
        public static CommonService.TaskSubmitCheckLevel ToWSSubmitCheckLevelFormTaskService(TaskService.TaskSubmitCheckLevel dbSubmitCheckLevel)
        {
            switch (dbSubmitCheckLevel)
            {
                case TaskService.TaskSubmitCheckLevel.ts_IgnoreAll: return CommonService.TaskSubmitCheckLevel.ts_IgnoreAll;
                case TaskService.TaskSubmitCheckLevel.ts_IgnoreHint: return CommonService.TaskSubmitCheckLevel.ts_IgnoreHint;
                case TaskService.TaskSubmitCheckLevel.ts_IgnoreWarnningAndHint: return CommonService.TaskSubmitCheckLevel.ts_IgnoreWarnningAndHint;
                case TaskService.TaskSubmitCheckLevel.ts_NoIgnore: return CommonService.TaskSubmitCheckLevel.ts_NoIgnore;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions FormulaCheckKind into the FormulaService enum over fc_None,
        /// fc_Error, fc_Warning and fc_Hint, the inverse of ToDBFormulaCheckKind.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.FormulaService.FormulaCheckKind ToWSFormulaCheckKind(CaltaFen.ROL.Definitions.FormulaCheckKind dbFormulaCheckKind)
        {
            switch (dbFormulaCheckKind)
            {
                case Definitions.FormulaCheckKind.fc_None: return FormulaService.FormulaCheckKind.fc_None;
                case Definitions.FormulaCheckKind.fc_Error: return FormulaService.FormulaCheckKind.fc_Error;
                case Definitions.FormulaCheckKind.fc_Warning: return FormulaService.FormulaCheckKind.fc_Warning;
                case Definitions.FormulaCheckKind.fc_Hint: return FormulaService.FormulaCheckKind.fc_Hint;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions TaskSubmitCheckLevel into the TaskService enum over four members,
        /// the inverse of ToDBTaskSubmitCheckLevel.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.TaskService.TaskSubmitCheckLevel ToWSTaskSubmitCheckLevel(CaltaFen.ROL.Definitions.TaskSubmitCheckLevel dbTaskSubmitCheckLevel)
        {
            switch (dbTaskSubmitCheckLevel)
            {
                case Definitions.TaskSubmitCheckLevel.ts_IgnoreAll: return TaskService.TaskSubmitCheckLevel.ts_IgnoreAll;
                case Definitions.TaskSubmitCheckLevel.ts_IgnoreHint: return TaskService.TaskSubmitCheckLevel.ts_IgnoreHint;
                case Definitions.TaskSubmitCheckLevel.ts_IgnoreWarnningAndHint: return TaskService.TaskSubmitCheckLevel.ts_IgnoreWarnningAndHint;
                case Definitions.TaskSubmitCheckLevel.ts_NoIgnore: return TaskService.TaskSubmitCheckLevel.ts_NoIgnore;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions TaskSubmitCheckLevel into the CommonService enum. Chaining it
        /// with ToTSTaskSubmitCheckLevel gives the same result as ToWSTaskSubmitCheckLevel:
        /// Definitions ts_IgnoreHint becomes CommonService ts_IgnoreHint here and TaskService
        /// ts_IgnoreHint there.
        /// </summary>
        public static CommonService.TaskSubmitCheckLevel ToCSTaskSubmitCheckLevel(CaltaFen.ROL.Definitions.TaskSubmitCheckLevel dbTaskSubmitCheckLevel)
        {
            switch (dbTaskSubmitCheckLevel)
            {
                case Definitions.TaskSubmitCheckLevel.ts_IgnoreAll: return CommonService.TaskSubmitCheckLevel.ts_IgnoreAll;
                case Definitions.TaskSubmitCheckLevel.ts_IgnoreHint: return CommonService.TaskSubmitCheckLevel.ts_IgnoreHint;
                case Definitions.TaskSubmitCheckLevel.ts_IgnoreWarnningAndHint: return CommonService.TaskSubmitCheckLevel.ts_IgnoreWarnningAndHint;
                case Definitions.TaskSubmitCheckLevel.ts_NoIgnore: return CommonService.TaskSubmitCheckLevel.ts_NoIgnore;
                default: throw new Exception("unsupported type");
            }

        }
        /// <summary>
        /// Converts a Definitions TableAuthMode into the TableAuthService enum over five members,
        /// the inverse of ToDBTableAuthAuthMode.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.TableAuthService.TableAuthMode ToWSTableAuthAuthMode(CaltaFen.ROL.Definitions.TableAuthMode dbAuthMode)
        {
            switch (dbAuthMode)
            {
                case Definitions.TableAuthMode.ta_ColAuth: return TableAuthService.TableAuthMode.ta_ColAuth;
                case Definitions.TableAuthMode.ta_CrossAuth: return TableAuthService.TableAuthMode.ta_CrossAuth;
                case Definitions.TableAuthMode.ta_Default: return TableAuthService.TableAuthMode.ta_Default;
                case Definitions.TableAuthMode.ta_NoAuth: return TableAuthService.TableAuthMode.ta_NoAuth;
                case Definitions.TableAuthMode.ta_RowAuth: return TableAuthService.TableAuthMode.ta_RowAuth;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions DataLinkEnumStyle into the FormService enum over three members:
        /// de_Code, de_CodeTitle and de_Title. This conversion is one-way: the class has no method
        /// taking the FormService DataLinkEnumStyle.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.FormService.DataLinkEnumStyle ToWSDataLinkEnumStyle(CaltaFen.ROL.Definitions.DataLinkEnumStyle dbEnumStyle)
        {
            switch (dbEnumStyle)
            {
                case Definitions.DataLinkEnumStyle.de_Code: return CaltaFen.ROL.Client.Webservice.FormService.DataLinkEnumStyle.de_Code;
                case Definitions.DataLinkEnumStyle.de_CodeTitle: return CaltaFen.ROL.Client.Webservice.FormService.DataLinkEnumStyle.de_CodeTitle;
                case Definitions.DataLinkEnumStyle.de_Title: return CaltaFen.ROL.Client.Webservice.FormService.DataLinkEnumStyle.de_Title;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the CommonService TaskRunOptions into the TaskService enum over the ten tr_
        /// members, the inverse of ToWSTaskRunOptionsFormTaskService. The parameter holds a
        /// CommonService value whatever its name suggests.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.TaskService.TaskRunOptions ToTSTaskRunOptions(CaltaFen.ROL.Client.Webservice.CommonService.TaskRunOptions dbRunOptions)
        {
            switch (dbRunOptions)
            {
                case CommonService.TaskRunOptions.tr_None: return TaskService.TaskRunOptions.tr_None;
                case CommonService.TaskRunOptions.tr_SubmitAndApproveByForm: return TaskService.TaskRunOptions.tr_SubmitAndApproveByForm;
                case CommonService.TaskRunOptions.tr_SubmitAndApproveWholly: return TaskService.TaskRunOptions.tr_SubmitAndApproveWholly;
                case CommonService.TaskRunOptions.tr_SubmitByForm: return TaskService.TaskRunOptions.tr_SubmitByForm;
                case CommonService.TaskRunOptions.tr_SubmitWholly: return TaskService.TaskRunOptions.tr_SubmitWholly;
                case CommonService.TaskRunOptions.tr_TrackingSubmitAndApproveByForm: return TaskService.TaskRunOptions.tr_TrackingSubmitAndApproveByForm;
                case CommonService.TaskRunOptions.tr_TrackingSubmitAndApproveWholly: return TaskService.TaskRunOptions.tr_TrackingSubmitAndApproveWholly;
                case CommonService.TaskRunOptions.tr_SubmitByBothUnitAndForm: return TaskService.TaskRunOptions.tr_SubmitByBothUnitAndForm;
                case CommonService.TaskRunOptions.tr_SubmitAndApproveByBothUnitAndForm: return TaskService.TaskRunOptions.tr_SubmitAndApproveByBothUnitAndForm;
                case CommonService.TaskRunOptions.tr_TrackingSubmitAndApproveByBothUnitAndForm: return TaskService.TaskRunOptions.tr_TrackingSubmitAndApproveByBothUnitAndForm;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts the CommonService TaskSubmitCheckLevel into the TaskService enum over four
        /// members, the inverse of ToWSSubmitCheckLevelFormTaskService. The parameter holds a
        /// CommonService value.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.TaskService.TaskSubmitCheckLevel ToTSTaskSubmitCheckLevel(CaltaFen.ROL.Client.Webservice.CommonService.TaskSubmitCheckLevel dbSubmitCheckLevel)
        {
            switch (dbSubmitCheckLevel)
            {
                case CommonService.TaskSubmitCheckLevel.ts_IgnoreAll: return TaskService.TaskSubmitCheckLevel.ts_IgnoreAll;
                case CommonService.TaskSubmitCheckLevel.ts_IgnoreHint: return TaskService.TaskSubmitCheckLevel.ts_IgnoreHint;
                case CommonService.TaskSubmitCheckLevel.ts_IgnoreWarnningAndHint: return TaskService.TaskSubmitCheckLevel.ts_IgnoreWarnningAndHint;
                case CommonService.TaskSubmitCheckLevel.ts_NoIgnore: return TaskService.TaskSubmitCheckLevel.ts_NoIgnore;
                default: throw new Exception("unsupported type");
            }
        }

        /// <summary>
        /// Converts a ParamCheck.Enum FieldSearchStrategy into the CommonService enum over thirteen
        /// fs_ members, from fs_None and fs_Self to fs_AllRefFieldOwnTable. This conversion is
        /// one-way; a member added to the ParamCheck enum reaches the default and throws until a
        /// case is written here.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.CommonService.FieldSearchStrategy
            ToWSFieldSearchStrategy(CaltaFen.ROL.ParamCheck.Enum.FieldSearchStrategy dbFieldSearchStrategy)
        {
            switch (dbFieldSearchStrategy)
            {
                case CaltaFen.ROL.ParamCheck.Enum.FieldSearchStrategy.fs_FieldOwnTable: return CaltaFen.ROL.Client.Webservice.CommonService.FieldSearchStrategy.fs_FieldOwnTable;
                case CaltaFen.ROL.ParamCheck.Enum.FieldSearchStrategy.fs_LookUpAllRefField: return CaltaFen.ROL.Client.Webservice.CommonService.FieldSearchStrategy.fs_LookUpAllRefField;
                case CaltaFen.ROL.ParamCheck.Enum.FieldSearchStrategy.fs_None: return CaltaFen.ROL.Client.Webservice.CommonService.FieldSearchStrategy.fs_None;
                case CaltaFen.ROL.ParamCheck.Enum.FieldSearchStrategy.fs_OwnTableBizKey: return CaltaFen.ROL.Client.Webservice.CommonService.FieldSearchStrategy.fs_OwnTableBizKey;
                case CaltaFen.ROL.ParamCheck.Enum.FieldSearchStrategy.fs_OwnTablePeriodField: return CaltaFen.ROL.Client.Webservice.CommonService.FieldSearchStrategy.fs_OwnTablePeriodField;
                case CaltaFen.ROL.ParamCheck.Enum.FieldSearchStrategy.fs_OwnTableRowId: return CaltaFen.ROL.Client.Webservice.CommonService.FieldSearchStrategy.fs_OwnTableRowId;
                case CaltaFen.ROL.ParamCheck.Enum.FieldSearchStrategy.fs_RefField: return CaltaFen.ROL.Client.Webservice.CommonService.FieldSearchStrategy.fs_RefField;
                case CaltaFen.ROL.ParamCheck.Enum.FieldSearchStrategy.fs_Self: return CaltaFen.ROL.Client.Webservice.CommonService.FieldSearchStrategy.fs_Self;
                case CaltaFen.ROL.ParamCheck.Enum.FieldSearchStrategy.fs_UsedDataLink: return CaltaFen.ROL.Client.Webservice.CommonService.FieldSearchStrategy.fs_UsedDataLink;
                case CaltaFen.ROL.ParamCheck.Enum.FieldSearchStrategy.fs_UsedEntity: return CaltaFen.ROL.Client.Webservice.CommonService.FieldSearchStrategy.fs_UsedEntity;
                case CaltaFen.ROL.ParamCheck.Enum.FieldSearchStrategy.fs_UsedForm: return CaltaFen.ROL.Client.Webservice.CommonService.FieldSearchStrategy.fs_UsedForm;
                case CaltaFen.ROL.ParamCheck.Enum.FieldSearchStrategy.fs_UsedField: return CaltaFen.ROL.Client.Webservice.CommonService.FieldSearchStrategy.fs_UsedField;
                case CaltaFen.ROL.ParamCheck.Enum.FieldSearchStrategy.fs_AllRefFieldOwnTable: return CaltaFen.ROL.Client.Webservice.CommonService.FieldSearchStrategy.fs_AllRefFieldOwnTable;
                // A strategy equal to none of the thirteen labels throws rather than being sent on
                // as fs_None.
                default: throw new Exception("unsupported type");
            }
        }

        /// <summary>
        /// Converts a ParamCheck.Enum FormSearchStrategy into the CommonService enum over thirteen
        /// members. The FormSearchStrategy enums are separate types from the FieldSearchStrategy
        /// enums above, even where both have fs_None, fs_Self and fs_UsedEntity, so each set needs
        /// its own method.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.CommonService.FormSearchStrategy ToWSFormSearchStrategy(
           CaltaFen.ROL.ParamCheck.Enum.FormSearchStrategy dbFormSearchStrategy)
        {
            switch (dbFormSearchStrategy)
            {
                case CaltaFen.ROL.ParamCheck.Enum.FormSearchStrategy.fs_AllRelTables: return CaltaFen.ROL.Client.Webservice.CommonService.FormSearchStrategy.fs_AllRelTables;
                case CaltaFen.ROL.ParamCheck.Enum.FormSearchStrategy.fs_AllRelTasks: return CaltaFen.ROL.Client.Webservice.CommonService.FormSearchStrategy.fs_AllRelTasks;
                case CaltaFen.ROL.ParamCheck.Enum.FormSearchStrategy.fs_EntitysField: return CaltaFen.ROL.Client.Webservice.CommonService.FormSearchStrategy.fs_EntitysField;
                case CaltaFen.ROL.ParamCheck.Enum.FormSearchStrategy.fs_EntitysTable: return CaltaFen.ROL.Client.Webservice.CommonService.FormSearchStrategy.fs_EntitysTable;
                case CaltaFen.ROL.ParamCheck.Enum.FormSearchStrategy.fs_EntitysTableNField: return CaltaFen.ROL.Client.Webservice.CommonService.FormSearchStrategy.fs_EntitysTableNField;
                case CaltaFen.ROL.ParamCheck.Enum.FormSearchStrategy.fs_Formula: return CaltaFen.ROL.Client.Webservice.CommonService.FormSearchStrategy.fs_Formula;
                case CaltaFen.ROL.ParamCheck.Enum.FormSearchStrategy.fs_None: return CaltaFen.ROL.Client.Webservice.CommonService.FormSearchStrategy.fs_None;
                case CaltaFen.ROL.ParamCheck.Enum.FormSearchStrategy.fs_OwnDataLink: return CaltaFen.ROL.Client.Webservice.CommonService.FormSearchStrategy.fs_OwnDataLink;
                case CaltaFen.ROL.ParamCheck.Enum.FormSearchStrategy.fs_OwnRegion: return CaltaFen.ROL.Client.Webservice.CommonService.FormSearchStrategy.fs_OwnRegion;// 表示自己拥有的区域
                case CaltaFen.ROL.ParamCheck.Enum.FormSearchStrategy.fs_OwnRegionsInputOrderField: return CaltaFen.ROL.Client.Webservice.CommonService.FormSearchStrategy.fs_OwnRegionsInputOrderField;
                case CaltaFen.ROL.ParamCheck.Enum.FormSearchStrategy.fs_Print: return CaltaFen.ROL.Client.Webservice.CommonService.FormSearchStrategy.fs_Print;
                case CaltaFen.ROL.ParamCheck.Enum.FormSearchStrategy.fs_Self: return CaltaFen.ROL.Client.Webservice.CommonService.FormSearchStrategy.fs_Self;
                case CaltaFen.ROL.ParamCheck.Enum.FormSearchStrategy.fs_UsedEntity: return CaltaFen.ROL.Client.Webservice.CommonService.FormSearchStrategy.fs_UsedEntity;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a ParamCheck.Enum TableSearchStrategy into the CommonService enum over thirteen
        /// ts_ members. These ts_ names belong to TableSearchStrategy, not to the
        /// TaskSubmitCheckLevel enums that also use a ts_ prefix; the switch accepts only the
        /// parameter's own enum type.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.CommonService.TableSearchStrategy ToWSTableSearchStrategy(
           CaltaFen.ROL.ParamCheck.Enum.TableSearchStrategy dbTableSearchStrategy)
        {
            switch (dbTableSearchStrategy)
            {
                case ParamCheck.Enum.TableSearchStrategy.ts_AllRefFieldOwnerTable: return CommonService.TableSearchStrategy.ts_AllRefFieldOwnerTable;
                case ParamCheck.Enum.TableSearchStrategy.ts_DataLink: return CommonService.TableSearchStrategy.ts_DataLink;
                case ParamCheck.Enum.TableSearchStrategy.ts_Entity: return CommonService.TableSearchStrategy.ts_Entity;
                case ParamCheck.Enum.TableSearchStrategy.ts_FieldRefField: return CommonService.TableSearchStrategy.ts_FieldRefField;
                case ParamCheck.Enum.TableSearchStrategy.ts_Form: return CommonService.TableSearchStrategy.ts_Form;
                case ParamCheck.Enum.TableSearchStrategy.ts_LookUpAllRefField: return CommonService.TableSearchStrategy.ts_LookUpAllRefField;
                case ParamCheck.Enum.TableSearchStrategy.ts_None: return CommonService.TableSearchStrategy.ts_None;
                case ParamCheck.Enum.TableSearchStrategy.ts_OwnField: return CommonService.TableSearchStrategy.ts_OwnField;
                case ParamCheck.Enum.TableSearchStrategy.ts_RefFieldOwnerTable: return CommonService.TableSearchStrategy.ts_RefFieldOwnerTable;
                case ParamCheck.Enum.TableSearchStrategy.ts_Self: return CommonService.TableSearchStrategy.ts_Self;
                case ParamCheck.Enum.TableSearchStrategy.ts_TaskByDataLink: return CommonService.TableSearchStrategy.ts_TaskByDataLink;
                case ParamCheck.Enum.TableSearchStrategy.ts_TaskByMasterEntity: return CommonService.TableSearchStrategy.ts_TaskByMasterEntity;
                case ParamCheck.Enum.TableSearchStrategy.ts_UsedFieldInTable: return CommonService.TableSearchStrategy.ts_UsedFieldInTable;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a ParamCheck.Enum EntityViewSearchStrategy into the CommonService enum over six
        /// members, es_None, es_Self, es_Forms, es_Tables, es_Tasks and es_TaskMasterEntites, with
        /// the spelling written identically on both sides.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.CommonService.EntityViewSearchStrategy ToWSEntityViewSearchStrategy(
           CaltaFen.ROL.ParamCheck.Enum.EntityViewSearchStrategy dbEntityViewSearchStrategy)
        {
            switch (dbEntityViewSearchStrategy)
            {
                case ParamCheck.Enum.EntityViewSearchStrategy.es_Forms: return CommonService.EntityViewSearchStrategy.es_Forms;
                case ParamCheck.Enum.EntityViewSearchStrategy.es_None: return CommonService.EntityViewSearchStrategy.es_None;
                case ParamCheck.Enum.EntityViewSearchStrategy.es_Self: return CommonService.EntityViewSearchStrategy.es_Self;
                case ParamCheck.Enum.EntityViewSearchStrategy.es_Tables: return CommonService.EntityViewSearchStrategy.es_Tables;
                case ParamCheck.Enum.EntityViewSearchStrategy.es_TaskMasterEntites: return CommonService.EntityViewSearchStrategy.es_TaskMasterEntites;
                case ParamCheck.Enum.EntityViewSearchStrategy.es_Tasks: return CommonService.EntityViewSearchStrategy.es_Tasks;
                default: throw new Exception("unsupported type");
            }
        }

        /// <summary>
        /// Converts a ParamCheck.Enum DataLinkSearchStrategy into the CommonService enum over eight
        /// ds_ members, from ds_None and ds_Self to ds_FormulasInOwnerForms and
        /// ds_TaskMasterEntities.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.CommonService.DataLinkSearchStrategy ToWSDataLinkSearchStrategy(
           CaltaFen.ROL.ParamCheck.Enum.DataLinkSearchStrategy dbDataLinkSearchStrategy)
        {
            switch (dbDataLinkSearchStrategy)
            {
                case ParamCheck.Enum.DataLinkSearchStrategy.ds_Forms: return CommonService.DataLinkSearchStrategy.ds_Forms;
                case ParamCheck.Enum.DataLinkSearchStrategy.ds_FormulasInOwnerForms: return CommonService.DataLinkSearchStrategy.ds_FormulasInOwnerForms;
                case ParamCheck.Enum.DataLinkSearchStrategy.ds_None: return CommonService.DataLinkSearchStrategy.ds_None;
                case ParamCheck.Enum.DataLinkSearchStrategy.ds_Region: return CommonService.DataLinkSearchStrategy.ds_Region;
                case ParamCheck.Enum.DataLinkSearchStrategy.ds_Self: return CommonService.DataLinkSearchStrategy.ds_Self;
                case ParamCheck.Enum.DataLinkSearchStrategy.ds_Table: return CommonService.DataLinkSearchStrategy.ds_Table;
                case ParamCheck.Enum.DataLinkSearchStrategy.ds_TaskMasterEntities: return CommonService.DataLinkSearchStrategy.ds_TaskMasterEntities;
                case ParamCheck.Enum.DataLinkSearchStrategy.ds_Tasks: return CommonService.DataLinkSearchStrategy.ds_Tasks;
                default: throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// Converts a Definitions TaskPeriodWriteType into the TaskService enum over tpw_Allow,
        /// tpw_ByDate and tpw_Denied, the inverse of ToDBTaskPeriodWriteType; any other value
        /// throws.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.TaskService.TaskPeriodWriteType ToWSTaskPeriodWriteType(CaltaFen.ROL.Definitions.TaskPeriodWriteType dbTaskPeriodWriteType)
        {
            switch (dbTaskPeriodWriteType)
            {
                case CaltaFen.ROL.Definitions.TaskPeriodWriteType.tpw_Allow: return CaltaFen.ROL.Client.Webservice.TaskService.TaskPeriodWriteType.tpw_Allow;
                case CaltaFen.ROL.Definitions.TaskPeriodWriteType.tpw_ByDate: return CaltaFen.ROL.Client.Webservice.TaskService.TaskPeriodWriteType.tpw_ByDate;
                case CaltaFen.ROL.Definitions.TaskPeriodWriteType.tpw_Denied: return CaltaFen.ROL.Client.Webservice.TaskService.TaskPeriodWriteType.tpw_Denied;
                default: throw new Exception("unsupported type");
            }
        }
        #endregion

        #endregion

    }

}
