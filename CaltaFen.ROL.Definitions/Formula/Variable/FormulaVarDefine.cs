/*
 * Holds one formula variable of a task as DefinitionReader fills it from SYS_FORMULA_VAR. Each
 * column sets the member of the same name, matched without regard to case, and null columns leave
 * members at their defaults.
 */
using System;

namespace CaltaFen.ROL.Definitions.Formula.Variable
{
    /// <summary>A variable that the formulas of a task may use.</summary>
    [Serializable]
    public class FormulaVarDefine : BaseDefine
    {
        public int TaskId { get; set; }
        public string VarCode { get; set; }
        public VariableType VarType { get; set; }
        public int VarLen { get; set; }
        public int FractionDigits { get; set; }
        public VarInitType InitType { get; set; }
        public string InitVal { get; set; }
        public int EnumIdNumber { get; set; }
        public string ServerCode { get; set; }
        public DateTime UpdateTime { get; set; }
    }
}
