/*
 * Translates enum values between the web-service proxy types and the business-layer or UI-model
 * types, in both directions. Four of the five enum pairs (CheckExprType, DefinitionTableType,
 * FormulaFunType and SystemState) go through a switch that maps each named member to its
 * same-named counterpart and throws a plain Exception for any other value. RefrenceEntity is
 * instead cast through byte, so its numeric value is carried over without any check on names.
 * ToWsCheckExprTypes converts a list by calling the single-value CheckExprType converter for each
 * element. Every method is static and no state is shared, so the methods can be called in any
 * order and from any thread.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.Client.WebService.Convent
{
    /// <summary>
    /// Static-only helper with no fields; each conversion pair lives in its own region, with a
    /// "ToDB"/"ToDb" method for the business or model direction and a "ToWs" method for the
    /// web-service direction.
    /// </summary>
    public class BusinessEnumConvert
    {
        #region CheckExprType转换
        /// <summary>
        /// 将webservice类型“CheckExprType”转换为业务层中的类型
        /// </summary>
        /// <param name="wsCheckExprType"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.BM.BusinessInterface.CheckExprType
            ToDBCheckExprType(
            CaltaFen.ROL.Client.Webservice.BMBusinessService.CheckExprType wsCheckExprType)
        {
            // The mapping goes by member name, not by underlying number, so the proxy enum and the
            // business enum may number their members differently. Any value that is not one of the
            // five named members reaches the default branch, such as an integer cast to the enum
            // or a member that exists in the proxy enum but has no case here.
            switch (wsCheckExprType)
            {
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.CheckExprType.et_Balance:
                    return CaltaFen.ROL.BM.BusinessInterface.CheckExprType.et_Balance;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.CheckExprType.et_Calculate:
                    return CaltaFen.ROL.BM.BusinessInterface.CheckExprType.et_Calculate;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.CheckExprType.et_Check:
                    return CaltaFen.ROL.BM.BusinessInterface.CheckExprType.et_Check;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.CheckExprType.et_Condition:
                    return CaltaFen.ROL.BM.BusinessInterface.CheckExprType.et_Condition;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.CheckExprType.et_Evaluate:
                    return CaltaFen.ROL.BM.BusinessInterface.CheckExprType.et_Evaluate;
                default:
                    // The message does not say which value failed, so a caller that needs to
                    // diagnose the failure must log the input itself before making the call.
                    throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// 将业务层中的类型转换为webservice类型“CheckExprType”
        /// </summary>
        /// <param name="wsCheckExprType"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.CheckExprType
            ToWsCheckExprType(
            CaltaFen.ROL.BM.BusinessInterface.CheckExprType wsCheckExprType)
        {
            // This is the inverse of ToDBCheckExprType over the same five members, so converting
            // et_Check to the business type and back gives et_Check again. A member added to
            // either enum needs a case in both methods, or the round trip throws on that member.
            switch (wsCheckExprType)
            {
                case CaltaFen.ROL.BM.BusinessInterface.CheckExprType.et_Balance:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.CheckExprType.et_Balance;
                case CaltaFen.ROL.BM.BusinessInterface.CheckExprType.et_Calculate:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.CheckExprType.et_Calculate;
                case CaltaFen.ROL.BM.BusinessInterface.CheckExprType.et_Check:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.CheckExprType.et_Check;
                case CaltaFen.ROL.BM.BusinessInterface.CheckExprType.et_Condition:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.CheckExprType.et_Condition;
                case CaltaFen.ROL.BM.BusinessInterface.CheckExprType.et_Evaluate:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.CheckExprType.et_Evaluate;
                default:
                    throw new Exception("unsupported type");
            }
        }
        #endregion CheckExprType转换

        #region DefinitionTableType转换
        /// <summary>
        /// 将webservice类型“DefinitionTableType”转换为业务层中的类型
        /// </summary>
        /// <param name="wsdefinitionTableType"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType
            ToDBDefinitionTableType(
            CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType wsdefinitionTableType)
        {
            // There are twelve cases, one for each listed DefinitionTableType member, matched by
            // name from Task through PrintGroup. Because matching is by name and not by number,
            // the declaration order or numbering of the two enums does not affect the result.
            switch (wsdefinitionTableType)
            {
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_Task:
                    return CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_Task;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_FormGroup:
                    return CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_FormGroup;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_Form:
                    return CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_Form;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_DataRegion:
                    return CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_DataRegion;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_DataLink:
                    return CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_DataLink;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_Field:
                    return CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_Field;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_Table:
                    return CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_Table;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_FieldGroup:
                    return CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_FieldGroup;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_Formula:
                    return CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_Formula;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_FormulaScheme:
                    return CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_FormulaScheme;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_Print:
                    return CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_Print;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_PrintGroup:
                    return CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_PrintGroup;
                default:
                    // This branch is reached for any DefinitionTableType value without a case
                    // above. The caller gets a bare Exception rather than a default value, so a
                    // partly filled request is never sent on with a guessed table type.
                    throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// 将业务层中的类型转换为webservice类型“DefinitionTableType”
        /// </summary>
        /// <param name="wsdefinitionTableType"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType
            ToWsDefinitionTableType(
            CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType wsdefinitionTableType)
        {
            // This is the mirror of ToDBDefinitionTableType and lists the same twelve members in
            // the same order. When a member is added or removed, change both switches together so
            // the two directions stay inverses of each other.
            switch (wsdefinitionTableType)
            {
                case CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_Task:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_Task;
                case CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_FormGroup:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_FormGroup;
                case CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_Form:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_Form;
                case CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_DataRegion:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_DataRegion;
                case CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_DataLink:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_DataLink;
                case CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_Field:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_Field;
                case CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_Table:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_Table;
                case CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_FieldGroup:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_FieldGroup;
                case CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_Formula:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_Formula;
                case CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_FormulaScheme:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_FormulaScheme;
                case CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_Print:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_Print;
                case CaltaFen.ROL.BM.BusinessInterface.DefinitionTableType.dtt_PrintGroup:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.DefinitionTableType.dtt_PrintGroup;
                default:
                    throw new Exception("unsupported type");
            }
        }

        #endregion DefinitionTableType转换

        #region CheckExprTypes转换
        /// <summary>
        /// 将业务层中的类型列表转换为webservice类型“CheckExprType”数组
        /// </summary>
        /// <param name="dbCheckExprTypes"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.CheckExprType[]
            ToWsCheckExprTypes(List<CaltaFen.ROL.BM.BusinessInterface.CheckExprType> dbCheckExprTypes)
        {
            // A List is used as a buffer because the web-service signature expects an array. The
            // result keeps the input order: for example, [et_Check, et_Balance] becomes a
            // two-element array [et_Check, et_Balance] of the proxy type.
            List<CaltaFen.ROL.Client.Webservice.BMBusinessService.CheckExprType> resultCheckExprTypes
                = new List<CaltaFen.ROL.Client.Webservice.BMBusinessService.CheckExprType>();
            // An empty input list gives an empty array. A null list throws NullReferenceException
            // when the foreach starts, before anything is converted.
            foreach (var dbCheckExprType in dbCheckExprTypes)
            {
                // Each element goes through ToWsCheckExprType, so one unsupported value throws out
                // of the whole method. No partial array is returned in that case.
                resultCheckExprTypes.Add(Convent.BusinessEnumConvert.ToWsCheckExprType(dbCheckExprType));
            }
            // ToArray copies the buffered values into a new array. Later changes to the input list
            // therefore do not show up in the returned array.
            return resultCheckExprTypes.ToArray();
        }

        #endregion CheckExprTypes转换

        #region RefrenceEntity转换
        /// <summary>
        /// 将webservice类型“RefrenceEntity”转换为业务层中的类型
        /// </summary>
        /// <param name="wsRefrenceEntity"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.BM.BusinessInterface.RefrenceEntity
            ToDBRefrenceEntity(
            CaltaFen.ROL.Client.Webservice.BMBusinessService.RefrenceEntity wsRefrenceEntity)
        {
            // No switch is used here; the enum's numeric value is carried across, so the result is
            // only meaningful if both enums give corresponding members the same numbers. The
            // intermediate byte cast keeps only the low eight bits in the default unchecked
            // context, so 300 would arrive as 44, while values from 0 to 255 pass unchanged. A
            // number with no named member is not rejected: it becomes an unnamed value of the
            // target enum.
            return (CaltaFen.ROL.BM.BusinessInterface.RefrenceEntity)(byte)wsRefrenceEntity;
        }
        /// <summary>
        /// 将业务层中的类型转换为webservice类型“RefrenceEntity”
        /// </summary>
        /// <param name="dbRefrenceEntity"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.RefrenceEntity
            ToWsRefrenceEntity(
            CaltaFen.ROL.BM.BusinessInterface.RefrenceEntity dbRefrenceEntity)
        {
            // This is the reverse of ToDBRefrenceEntity and has the same rules: the numbers are
            // copied through byte without checking names. A round trip returns the original value
            // whenever that value fits in a byte.
            return (CaltaFen.ROL.Client.Webservice.BMBusinessService.RefrenceEntity)(byte)dbRefrenceEntity;
        }
        #endregion RefrenceEntity转换

        #region FormulaFunType转换
        /// <summary>
        /// 将webservice类型“FormulaFunType”转换为业务层中的类型
        /// </summary>
        /// <param name="wsFormulaFunType"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.BM.BusinessInterface.FormulaFunType
            ToDbFormulaFunType(
            CaltaFen.ROL.Client.Webservice.BMBusinessService.FormulaFunType wsFormulaFunType)
        {
            // There are six name-matched cases. fft_None has its own case, so "none" converts like
            // any other member and does not fall into the default branch. Only values outside
            // these six throw.
            switch (wsFormulaFunType)
            {
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.FormulaFunType.fft_Common:
                    return CaltaFen.ROL.BM.BusinessInterface.FormulaFunType.fft_Common;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.FormulaFunType.fft_Function:
                    return CaltaFen.ROL.BM.BusinessInterface.FormulaFunType.fft_Function;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.FormulaFunType.fft_None:
                    return CaltaFen.ROL.BM.BusinessInterface.FormulaFunType.fft_None;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.FormulaFunType.fft_Operation:
                    return CaltaFen.ROL.BM.BusinessInterface.FormulaFunType.fft_Operation;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.FormulaFunType.fft_Other:
                    return CaltaFen.ROL.BM.BusinessInterface.FormulaFunType.fft_Other;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.FormulaFunType.fft_SystemVar:
                    return CaltaFen.ROL.BM.BusinessInterface.FormulaFunType.fft_SystemVar;
                default:
                    throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// 将业务层中的类型转换为webservice类型“FormulaFunType”
        /// </summary>
        /// <param name="dbFormulaFunType"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.FormulaFunType
            ToWsFormulaFunType(
            CaltaFen.ROL.BM.BusinessInterface.FormulaFunType dbFormulaFunType)
        {
            // This is the inverse of ToDbFormulaFunType over the same six members, fft_None
            // included. Keep the two switches in step so that converting in either direction and
            // back returns the starting value.
            switch (dbFormulaFunType)
            {
                case CaltaFen.ROL.BM.BusinessInterface.FormulaFunType.fft_Common:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.FormulaFunType.fft_Common;
                case CaltaFen.ROL.BM.BusinessInterface.FormulaFunType.fft_Function:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.FormulaFunType.fft_Function;
                case CaltaFen.ROL.BM.BusinessInterface.FormulaFunType.fft_None:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.FormulaFunType.fft_None;
                case CaltaFen.ROL.BM.BusinessInterface.FormulaFunType.fft_Operation:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.FormulaFunType.fft_Operation;
                case CaltaFen.ROL.BM.BusinessInterface.FormulaFunType.fft_Other:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.FormulaFunType.fft_Other;
                case CaltaFen.ROL.BM.BusinessInterface.FormulaFunType.fft_SystemVar:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.FormulaFunType.fft_SystemVar;
                default:
                    throw new Exception("unsupported type");
            }
        }
        #endregion FormulaFunType转换
        /// <summary>
        /// 将业务层中的类型转换为webservice类型“SystemState”
        /// </summary>
        /// <param name="dbSystemState"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.SystemState
            ToWsSystemState(
            CaltaFen.ROL.UI.Model.SystemState dbSystemState)
        {
            // Unlike the other pairs, the non-web-service side here is the UI.Model SystemState
            // and not a BusinessInterface type. Only Normal and SystemMaintenance are mapped, and
            // any other model value throws.
            switch (dbSystemState)
            {
                case CaltaFen.ROL.UI.Model.SystemState.Normal:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.SystemState.Normal;
                case CaltaFen.ROL.UI.Model.SystemState.SystemMaintenance:
                    return CaltaFen.ROL.Client.Webservice.BMBusinessService.SystemState.SystemMaintenance;
                default:
                    throw new Exception("unsupported type");
            }
        }
        /// <summary>
        /// 将webservice类型“SystemState”转换为业务层中的类型
        /// </summary>
        /// <param name="wsSystemState"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.UI.Model.SystemState
            ToDbSystemState(
            CaltaFen.ROL.Client.Webservice.BMBusinessService.SystemState wsSystemState)
        {
            // The reverse mapping covers the same two members. A proxy value outside Normal and
            // SystemMaintenance, for example one that only the service side defines, throws
            // instead of being reported as Normal.
            switch (wsSystemState)
            {
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.SystemState.Normal:
                    return CaltaFen.ROL.UI.Model.SystemState.Normal;
                case CaltaFen.ROL.Client.Webservice.BMBusinessService.SystemState.SystemMaintenance:
                    return CaltaFen.ROL.UI.Model.SystemState.SystemMaintenance;
                default:
                    // Callers that read the system state from the service should expect this
                    // exception rather than a fallback value when the service reports an unmapped
                    // state.
                    throw new Exception("unsupported type");
            }
        }
        
    }
}
