using CaltaFen.ROL.Definitions.Runtime;

namespace CaltaFen.ROL.Definitions
{
    /// <summary>Reads formulas. A missing id gives null.</summary>
    public interface IFormulaDefinitionsController
    {
        FormulaDefine QueryFormulaDefine(int formulaId);
    }

    public static class FormulaDefinitionsManagerFactory
    {
        public static FormulaDefinitionsManager NewInstance()
        {
            return new FormulaDefinitionsManager();
        }
    }

    public class FormulaDefinitionsManager
    {
        public IFormulaDefinitionsController getRuntimeController()
        {
            return new FormulaDefinitionsController();
        }
    }

    internal class FormulaDefinitionsController : IFormulaDefinitionsController
    {
        public FormulaDefine QueryFormulaDefine(int formulaId)
        {
            return DefinitionReader.One<FormulaDefine>("select * from SYS_FORMULA_DEFINE where ID = :id",
                DefinitionReader.Int("id", formulaId));
        }
    }
}
