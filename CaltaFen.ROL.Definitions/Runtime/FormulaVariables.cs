/*
 * Looks up a formula variable of a task by its code in SYS_FORMULA_VAR. The factory, manager and
 * dao each hand out a new object that holds no state. The query runs through DefinitionReader on
 * the current context's Dao.
 */
using CaltaFen.ROL.Definitions.Runtime;

namespace CaltaFen.ROL.Definitions.Formula.Variable
{
    /// <summary>Reads formula variables.</summary>
    public interface IFormulaVarDao
    {
        /// <summary>The variable of the task with the given code; null when the task has none.</summary>
        FormulaVarDefine GetVar(string varCode, int taskId);
    }

    public static class FormulaVarManagerFactory
    {
        public static FormulaVarManager NewInstance()
        {
            return new FormulaVarManager();
        }
    }

    public class FormulaVarManager
    {
        public IFormulaVarDao GetRuntimeController()
        {
            return new FormulaVarDao();
        }
    }

    internal class FormulaVarDao : IFormulaVarDao
    {
        public FormulaVarDefine GetVar(string varCode, int taskId)
        {
            // Both code and task must match. If several rows do, the first one the database
            // returns is used, since the query has no order.
            return DefinitionReader.One<FormulaVarDefine>(
                "select * from SYS_FORMULA_VAR where VarCode = :code and TaskId = :task",
                DefinitionReader.Text("code", varCode), DefinitionReader.Int("task", taskId));
        }
    }
}
