/*
 * Translates enum values between two parallel sets of types: the enums in the BMBusinessService
 * namespace, which the using directive below brings into scope, and the enums of the same names in
 * CaltaFen.ROL.Definitions. Each ToDB method takes a BMBusinessService value and returns the
 * Definitions member with the same name, and each ToWS method does the reverse for the same seven
 * enums. Every mapping is an explicit switch keyed by member name, so the numbers behind the two
 * enums need not line up. The methods are static, share no state and can be called in any order.
 * Any value without a case throws System.Exception with the message "unsupported type".
 */
using CaltaFen.ROL.Client.Webservice.BMBusinessService;
namespace CaltaFen.ROL.Client.WebService.Convent
{
    /// <summary>
    /// Has only static methods and no fields, so nothing needs an instance. The methods come in
    /// pairs, ToDBX and ToWSX, one pair per enum. Every member handled here has a case in both
    /// directions, so ToWSX(ToDBX(v)) gives back v for each of them.
    /// </summary>
    public class EnumConvert
    {
        //enum FieldType
        public static CaltaFen.ROL.Definitions.FieldType ToDBFieldType(CaltaFen.ROL.Client.Webservice.BMBusinessService.FieldType wsFieldType)
        {
            // The case labels are unqualified, and because the switch operand is the
            // BMBusinessService type they name members of that type. The return values are fully
            // qualified so that they pick the Definitions enum. Returning an unqualified FieldType
            // here would be a BMBusinessService value, which has no implicit conversion to the
            // declared return type and would not compile.
            switch (wsFieldType)
            {
                // ft_Error is passed through as an ordinary member, not rejected. Only values that
                // match none of the labels reach the exception at the end.
                case FieldType.ft_Error:
                    return CaltaFen.ROL.Definitions.FieldType.ft_Error;
                case FieldType.ft_Float:
                    return CaltaFen.ROL.Definitions.FieldType.ft_Float;
                case FieldType.ft_String:
                    return CaltaFen.ROL.Definitions.FieldType.ft_String;
                case FieldType.ft_Integer:
                    return CaltaFen.ROL.Definitions.FieldType.ft_Integer;
                case FieldType.ft_Logic:
                    return CaltaFen.ROL.Definitions.FieldType.ft_Logic;
                case FieldType.ft_Date:
                    return CaltaFen.ROL.Definitions.FieldType.ft_Date;
                case FieldType.ft_DateTime:
                    return CaltaFen.ROL.Definitions.FieldType.ft_DateTime;
                case FieldType.ft_Guid:
                    return CaltaFen.ROL.Definitions.FieldType.ft_Guid;
                case FieldType.ft_Decimal:
                    return CaltaFen.ROL.Definitions.FieldType.ft_Decimal;
                case FieldType.ft_Text:
                    return CaltaFen.ROL.Definitions.FieldType.ft_Text;
                case FieldType.ft_Picture:
                    return CaltaFen.ROL.Definitions.FieldType.ft_Picture;
                case FieldType.ft_Binary:
                    return CaltaFen.ROL.Definitions.FieldType.ft_Binary;
                case FieldType.ft_TimeStamp:
                    return CaltaFen.ROL.Definitions.FieldType.ft_TimeStamp;
                default:
                    // Reached by any value outside the thirteen cases, such as an integer cast to
                    // the enum that equals none of its members. The plain System.Exception has no
                    // parameter name or value in it, so a caller can tell this failure apart only
                    // by its message.
                    throw new System.Exception("unsupported type");
            }
        }

        //enum FieldGatherType
        public static CaltaFen.ROL.Definitions.FieldGatherType ToDBFieldGatherType(CaltaFen.ROL.Client.Webservice.BMBusinessService.FieldGatherType wsFieldGatherType)
        {
            // Maps the seven gather types one to one. fg_None has its own case, so a value meaning
            // no gathering converts to the matching fg_None and does not fall through to the
            // exception.
            switch (wsFieldGatherType)
            {
                case FieldGatherType.fg_None:
                    return CaltaFen.ROL.Definitions.FieldGatherType.fg_None;
                case FieldGatherType.fg_Sum:
                    return CaltaFen.ROL.Definitions.FieldGatherType.fg_Sum;
                case FieldGatherType.fg_Count:
                    return CaltaFen.ROL.Definitions.FieldGatherType.fg_Count;
                case FieldGatherType.fg_Avg:
                    return CaltaFen.ROL.Definitions.FieldGatherType.fg_Avg;
                case FieldGatherType.fg_Min:
                    return CaltaFen.ROL.Definitions.FieldGatherType.fg_Min;
                case FieldGatherType.fg_Max:
                    return CaltaFen.ROL.Definitions.FieldGatherType.fg_Max;
                case FieldGatherType.fg_ReCalculate:
                    return CaltaFen.ROL.Definitions.FieldGatherType.fg_ReCalculate;
                default:
                    // Same rule as the other converters: an unmatched value throws rather than
                    // quietly becoming fg_None or any other default.
                    throw new System.Exception("unsupported type");
            }
        }

        //enum FieldValueType
        public static CaltaFen.ROL.Definitions.FieldValueType ToDBFieldValueType(CaltaFen.ROL.Client.Webservice.BMBusinessService.FieldValueType wsFieldValueType)
        {
            // Ten members are mapped here. A switch matches each label against the operand's
            // value, so the order in which the labels are listed never changes which member is
            // returned.
            switch (wsFieldValueType)
            {
                case FieldValueType.fv_Default:
                    return CaltaFen.ROL.Definitions.FieldValueType.fv_Default;
                case FieldValueType.fv_TimePoint:
                    return CaltaFen.ROL.Definitions.FieldValueType.fv_TimePoint;
                case FieldValueType.fv_Periodic:
                    return CaltaFen.ROL.Definitions.FieldValueType.fv_Periodic;
                case FieldValueType.fv_Percentage:
                    return CaltaFen.ROL.Definitions.FieldValueType.fv_Percentage;
                case FieldValueType.fv_PeriodValue:
                    return CaltaFen.ROL.Definitions.FieldValueType.fv_PeriodValue;
                case FieldValueType.fv_RowVersion:
                    return CaltaFen.ROL.Definitions.FieldValueType.fv_RowVersion;
                case FieldValueType.fv_BizKeyOrder:
                    return CaltaFen.ROL.Definitions.FieldValueType.fv_BizKeyOrder;
                case FieldValueType.fv_InputOrder:
                    return CaltaFen.ROL.Definitions.FieldValueType.fv_InputOrder;
                case FieldValueType.fv_UnitInfo:
                    return CaltaFen.ROL.Definitions.FieldValueType.fv_UnitInfo;
                case FieldValueType.fv_VersionDate:
                    return CaltaFen.ROL.Definitions.FieldValueType.fv_VersionDate;
                default:
                    // A value outside the ten cases stops here. No default member is returned in
                    // its place.
                    throw new System.Exception("unsupported type");
            }
        }

        //enum TableKind
        public static CaltaFen.ROL.Definitions.TableKind ToDBTableKind(CaltaFen.ROL.Client.Webservice.BMBusinessService.TableKind wsTableKind)
        {
            // tk_Undefined is a real case, so an unset kind on the BMBusinessService side becomes
            // tk_Undefined on the Definitions side. Only values matching none of the six labels
            // throw.
            switch (wsTableKind)
            {
                case TableKind.tk_Undefined:
                    return CaltaFen.ROL.Definitions.TableKind.tk_Undefined;
                case TableKind.tk_System:
                    return CaltaFen.ROL.Definitions.TableKind.tk_System;
                case TableKind.tk_Entity:
                    return CaltaFen.ROL.Definitions.TableKind.tk_Entity;
                case TableKind.tk_Dictionary:
                    return CaltaFen.ROL.Definitions.TableKind.tk_Dictionary;
                case TableKind.tk_BizData:
                    return CaltaFen.ROL.Definitions.TableKind.tk_BizData;
                case TableKind.tk_UserProfile:
                    return CaltaFen.ROL.Definitions.TableKind.tk_UserProfile;
                default:
                    throw new System.Exception("unsupported type");
            }
        }

        //enum TableGatherType
        public static CaltaFen.ROL.Definitions.TableGatherType ToDBTableGatherType(CaltaFen.ROL.Client.Webservice.BMBusinessService.TableGatherType wsTableGatherType)
        {
            // Four gather types, including tg_None and tg_Custom, are mapped by name. Each label
            // returns exactly one Definitions member.
            switch (wsTableGatherType)
            {
                case TableGatherType.tg_None:
                    return CaltaFen.ROL.Definitions.TableGatherType.tg_None;
                case TableGatherType.tg_Classify:
                    return CaltaFen.ROL.Definitions.TableGatherType.tg_Classify;
                case TableGatherType.tg_List:
                    return CaltaFen.ROL.Definitions.TableGatherType.tg_List;
                case TableGatherType.tg_Custom:
                    return CaltaFen.ROL.Definitions.TableGatherType.tg_Custom;
                default:
                    throw new System.Exception("unsupported type");
            }
        }

        //enum EntityCacheMode
        public static CaltaFen.ROL.Definitions.EntityCacheMode ToDBEntityCacheMode(CaltaFen.ROL.Client.Webservice.BMBusinessService.EntityCacheMode wsEntityCacheMode)
        {
            // Converts the three cache modes by name. Because of this, a Definitions member whose
            // numeric value differs from its BMBusinessService partner still converts correctly,
            // which a plain cast between the two enums would not guarantee.
            switch (wsEntityCacheMode)
            {
                case EntityCacheMode.ec_Complete:
                    return CaltaFen.ROL.Definitions.EntityCacheMode.ec_Complete;
                case EntityCacheMode.ec_Least:
                    return CaltaFen.ROL.Definitions.EntityCacheMode.ec_Least;
                case EntityCacheMode.ec_Normal:
                    return CaltaFen.ROL.Definitions.EntityCacheMode.ec_Normal;
                default:
                    throw new System.Exception("unsupported type");
            }
        }

        //enum DataLinkEditMode
        public static CaltaFen.ROL.Definitions.DataLinkEditMode ToDBDataLinkEditMode(CaltaFen.ROL.Client.Webservice.BMBusinessService.DataLinkEditMode wsDataLinkEditMode)
        {
            // Six edit modes are mapped. dl_None and dl_Default are separate cases, and each
            // converts to its own member, so the two values stay distinct after conversion.
            switch (wsDataLinkEditMode)
            {
                case DataLinkEditMode.dl_None:
                    return CaltaFen.ROL.Definitions.DataLinkEditMode.dl_None;
                case DataLinkEditMode.dl_Default:
                    return CaltaFen.ROL.Definitions.DataLinkEditMode.dl_Default;
                case DataLinkEditMode.dl_DropDown:
                    return CaltaFen.ROL.Definitions.DataLinkEditMode.dl_DropDown;
                case DataLinkEditMode.dl_DropDownEdit:
                    return CaltaFen.ROL.Definitions.DataLinkEditMode.dl_DropDownEdit;

                case DataLinkEditMode.dl_PopupDialog:
                    return CaltaFen.ROL.Definitions.DataLinkEditMode.dl_PopupDialog;
                case DataLinkEditMode.dl_CheckBox:
                    return CaltaFen.ROL.Definitions.DataLinkEditMode.dl_CheckBox;
                default:
                    // Any other value, including a cast integer that names no member, ends here
                    // with the shared "unsupported type" exception.
                    throw new System.Exception("unsupported type");
            }
        }


        /// <summary>
        /// The reverse of ToDBFieldType. Here the case labels must carry the
        /// CaltaFen.ROL.Definitions prefix, because the unqualified FieldType now means the
        /// BMBusinessService type used for the return value. Example: Definitions ft_Decimal
        /// matches its label and returns BMBusinessService ft_Decimal, and ToDBFieldType turns that
        /// back into Definitions ft_Decimal.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.FieldType ToWSFieldType(CaltaFen.ROL.Definitions.FieldType dbFieldType)
        {
            switch (dbFieldType)
            {
                case CaltaFen.ROL.Definitions.FieldType.ft_Error:
                    return FieldType.ft_Error;
                case CaltaFen.ROL.Definitions.FieldType.ft_Float:
                    return FieldType.ft_Float;
                case CaltaFen.ROL.Definitions.FieldType.ft_String:
                    return FieldType.ft_String;
                case CaltaFen.ROL.Definitions.FieldType.ft_Integer:
                    return FieldType.ft_Integer;
                case CaltaFen.ROL.Definitions.FieldType.ft_Logic:
                    return FieldType.ft_Logic;
                case CaltaFen.ROL.Definitions.FieldType.ft_Date:
                    return FieldType.ft_Date;
                case CaltaFen.ROL.Definitions.FieldType.ft_DateTime:
                    return FieldType.ft_DateTime;
                case CaltaFen.ROL.Definitions.FieldType.ft_Guid:
                    return FieldType.ft_Guid;
                case CaltaFen.ROL.Definitions.FieldType.ft_Decimal:
                    return FieldType.ft_Decimal;
                case CaltaFen.ROL.Definitions.FieldType.ft_Text:
                    return FieldType.ft_Text;
                case CaltaFen.ROL.Definitions.FieldType.ft_Picture:
                    return FieldType.ft_Picture;
                case CaltaFen.ROL.Definitions.FieldType.ft_Binary:
                    return FieldType.ft_Binary;
                case CaltaFen.ROL.Definitions.FieldType.ft_TimeStamp:
                    return FieldType.ft_TimeStamp;
                default:
                    // A FieldType member that has a label in ToDBFieldType but not here would
                    // convert in one direction and throw this exception in the other. The two
                    // switches therefore have to list the same thirteen members.
                    throw new System.Exception("unsupported type");
            }
        }
        /// <summary>
        /// Mirrors ToDBFieldGatherType, with qualified labels and unqualified BMBusinessService
        /// return values. For example, Definitions fg_Avg returns BMBusinessService fg_Avg.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.FieldGatherType ToWSFieldGatherType(CaltaFen.ROL.Definitions.FieldGatherType dbFieldGatherType) { 
            switch(dbFieldGatherType)
            {
                case CaltaFen.ROL.Definitions.FieldGatherType.fg_None:
                    return FieldGatherType.fg_None;
                case CaltaFen.ROL.Definitions.FieldGatherType.fg_Sum:
                    return FieldGatherType.fg_Sum;
                case CaltaFen.ROL.Definitions.FieldGatherType.fg_Count:
                    return FieldGatherType.fg_Count;
                case CaltaFen.ROL.Definitions.FieldGatherType.fg_Avg:
                    return FieldGatherType.fg_Avg;
                case CaltaFen.ROL.Definitions.FieldGatherType.fg_Min:
                    return FieldGatherType.fg_Min;
                case CaltaFen.ROL.Definitions.FieldGatherType.fg_Max:
                    return FieldGatherType.fg_Max;
                case CaltaFen.ROL.Definitions.FieldGatherType.fg_ReCalculate:
                    return FieldGatherType.fg_ReCalculate;
                default:
                    // Throws for any value without a label. The thrown message is the same as in
                    // every other converter here, so it does not show which enum failed.
                    throw new System.Exception("unsupported type");
            }
        }
        /// <summary>
        /// Mirrors ToDBFieldValueType for the same ten members. Each qualified Definitions label
        /// returns the BMBusinessService member with the same name.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.FieldValueType ToWSFieldValueType(CaltaFen.ROL.Definitions.FieldValueType dbFieldValueType) { 
            switch(dbFieldValueType)
            {
                case CaltaFen.ROL.Definitions.FieldValueType.fv_Default:
                    return FieldValueType.fv_Default;
                case CaltaFen.ROL.Definitions.FieldValueType.fv_TimePoint:
                    return FieldValueType.fv_TimePoint;
                case CaltaFen.ROL.Definitions.FieldValueType.fv_Periodic:
                    return FieldValueType.fv_Periodic;
                case CaltaFen.ROL.Definitions.FieldValueType.fv_Percentage:
                    return FieldValueType.fv_Percentage;
                case CaltaFen.ROL.Definitions.FieldValueType.fv_PeriodValue:
                    return FieldValueType.fv_PeriodValue;
                case CaltaFen.ROL.Definitions.FieldValueType.fv_RowVersion:
                    return FieldValueType.fv_RowVersion;
                case CaltaFen.ROL.Definitions.FieldValueType.fv_BizKeyOrder:
                    return FieldValueType.fv_BizKeyOrder;
                case CaltaFen.ROL.Definitions.FieldValueType.fv_UnitInfo:
                    return FieldValueType.fv_UnitInfo;
                case CaltaFen.ROL.Definitions.FieldValueType.fv_VersionDate:
                    return FieldValueType.fv_VersionDate;
                // fv_InputOrder is listed after fv_VersionDate here, but between fv_BizKeyOrder
                // and fv_UnitInfo in ToDBFieldValueType. Each label matches exactly one value, so
                // this placement has no effect on the result.
                case CaltaFen.ROL.Definitions.FieldValueType.fv_InputOrder:
                    return FieldValueType.fv_InputOrder;
                    
                default:
                    // Reached only by values matching none of the ten labels.
                    throw new System.Exception("unsupported type");
            }
        }
        /// <summary>
        /// Mirrors ToDBTableKind for all six kinds. Definitions tk_Undefined converts to
        /// BMBusinessService tk_Undefined, not to the exception.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.TableKind ToWSTableKind(CaltaFen.ROL.Definitions.TableKind dbTableKind)
        {
            switch (dbTableKind)
            {
                case CaltaFen.ROL.Definitions.TableKind.tk_Undefined:
                    return TableKind.tk_Undefined;
                case CaltaFen.ROL.Definitions.TableKind.tk_System:
                    return TableKind.tk_System;
                case CaltaFen.ROL.Definitions.TableKind.tk_Entity:
                    return TableKind.tk_Entity;
                case CaltaFen.ROL.Definitions.TableKind.tk_Dictionary:
                    return TableKind.tk_Dictionary;
                case CaltaFen.ROL.Definitions.TableKind.tk_BizData:
                    return TableKind.tk_BizData;
                case CaltaFen.ROL.Definitions.TableKind.tk_UserProfile:
                    return TableKind.tk_UserProfile;
                default:
                    throw new System.Exception("unsupported type");
            }
        }
        /// <summary>
        /// Mirrors ToDBTableGatherType for the four gather types. For example, Definitions tg_List
        /// returns BMBusinessService tg_List.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.TableGatherType ToWSTableGatherType(CaltaFen.ROL.Definitions.TableGatherType dbTableGatherType)
        {
            switch (dbTableGatherType)
            {
                case CaltaFen.ROL.Definitions.TableGatherType.tg_None:
                    return TableGatherType.tg_None;
                case CaltaFen.ROL.Definitions.TableGatherType.tg_Classify:
                    return TableGatherType.tg_Classify;
                case CaltaFen.ROL.Definitions.TableGatherType.tg_List:
                    return TableGatherType.tg_List;
                case CaltaFen.ROL.Definitions.TableGatherType.tg_Custom:
                    return TableGatherType.tg_Custom;
                default:
                    throw new System.Exception("unsupported type");
            }
        }
        /// <summary>
        /// Mirrors ToDBEntityCacheMode. Only ec_Complete, ec_Least and ec_Normal are accepted, and
        /// any other value throws.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.EntityCacheMode ToWSEntityCacheMode(CaltaFen.ROL.Definitions.EntityCacheMode dbEntityCacheMode)
        {
            switch (dbEntityCacheMode)
            {
                case CaltaFen.ROL.Definitions.EntityCacheMode.ec_Complete:
                    return EntityCacheMode.ec_Complete;
                case CaltaFen.ROL.Definitions.EntityCacheMode.ec_Least:
                    return EntityCacheMode.ec_Least;
                case CaltaFen.ROL.Definitions.EntityCacheMode.ec_Normal:
                    return EntityCacheMode.ec_Normal;
                default:
                    throw new System.Exception("unsupported type");
            }
        }
        /// <summary>
        /// Mirrors ToDBDataLinkEditMode for the same six modes, dl_None through dl_CheckBox.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.DataLinkEditMode ToWSDataLinkEditMode(CaltaFen.ROL.Definitions.DataLinkEditMode dbDataLinkEditMode)
        {
            switch (dbDataLinkEditMode)
            {
                case CaltaFen.ROL.Definitions.DataLinkEditMode.dl_None:
                    return DataLinkEditMode.dl_None;
                case CaltaFen.ROL.Definitions.DataLinkEditMode.dl_Default:
                    return DataLinkEditMode.dl_Default;
                case CaltaFen.ROL.Definitions.DataLinkEditMode.dl_DropDown:
                    return DataLinkEditMode.dl_DropDown;
                case CaltaFen.ROL.Definitions.DataLinkEditMode.dl_DropDownEdit:
                    return DataLinkEditMode.dl_DropDownEdit;
                
                case CaltaFen.ROL.Definitions.DataLinkEditMode.dl_PopupDialog:
                    return DataLinkEditMode.dl_PopupDialog;
                case CaltaFen.ROL.Definitions.DataLinkEditMode.dl_CheckBox:
                    return DataLinkEditMode.dl_CheckBox;
                default:
                    // Same failure path as the other converters: the plain exception with the
                    // "unsupported type" message.
                    throw new System.Exception("unsupported type");
            }
        }
    }
}
