/*
 * Holds the formula scheme, formula and formula script definitions of a task. DefinitionReader
 * fills formulas column by column from SYS_FORMULA_DEFINE. Schemes are built by
 * GetAllFormulaSchemeDefines, which sets only ID, Title, TaskID and four of the flags.
 */
using System;

namespace CaltaFen.ROL.Definitions
{
    /// <summary>A formula scheme of a task: a named set of calculation and check formulas.</summary>
    [Serializable]
    public class FormulaSchemeDefine : BaseDefine
    {
        public int TaskID { get; set; }
        public string Description { get; set; }
        public bool AutoExecute { get; set; }
        public bool ListInMenu { get; set; }
        /// <summary>
        /// GetAllFormulaSchemeDefines reads no column into UseBalance, UseFinacialExtract,
        /// Description, ServerCode or Order, so schemes it builds keep these at false or null.
        /// </summary>
        public bool UseBalance { get; set; }
        public bool UseCalculate { get; set; }
        public bool UseCheck { get; set; }
        public bool UseFinacialExtract { get; set; }
        public string ServerCode { get; set; }
    }

    /// <summary>A formula of a scheme.</summary>
    [Serializable]
    public class FormulaDefine : BaseDefine
    {
        /// <summary>
        /// Ties a formula to FormulaSchemeDefine.ID; QuerySchemeFormulas selects formulas by this
        /// value.
        /// </summary>
        public int SchemeID { get; set; }
        public int FormID { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string Expression { get; set; }
        public string DataItems { get; set; }
        public string AdjustItems { get; set; }
        public FormulaCheckKind CheckType { get; set; }
        public SubmitCheckStrategy SubmitCheckStrategy { get; set; }
        public bool AutoExecute { get; set; }
        public bool UseBalance { get; set; }
        public bool UseCalculate { get; set; }
        public string FormulaLevelCode { get; set; }
        public string ServerCode { get; set; }
    }

    /// <summary>The script of a task's formulas.</summary>
    [Serializable]
    public class FormulaScriptDefine
    {
        public int TaskId { get; set; }
        public string Script { get; set; }
    }
}
