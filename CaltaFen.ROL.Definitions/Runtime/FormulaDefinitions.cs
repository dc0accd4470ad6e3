/*
 * Reads formulas from SYS_FORMULA_DEFINE. The factory gives a FormulaDefinitionsManager, whose
 * getRuntimeController builds a new controller on each call. The controller holds no state and
 * reads through DefinitionReader on the current context's Dao.
 */
using System.Collections.Generic;
using CaltaFen.ROL.Definitions.Runtime;

namespace CaltaFen.ROL.Definitions
{
    /// <summary>Reads formulas. A missing id gives null.</summary>
    public interface IFormulaDefinitionsController
    {
        FormulaDefine QueryFormulaDefine(int formulaId);

        /// <summary>The formulas of a scheme, in their order.</summary>
        List<FormulaDefine> QuerySchemeFormulas(int schemeId);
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

        public List<FormulaDefine> QuerySchemeFormulas(int schemeId)
        {
            // OrderKey fills Order and sets the list order, with ID breaking ties, so formulas
            // with the same order code come out in ID order. An unknown scheme gives an empty
            // list.
            return DefinitionReader.List<FormulaDefine>("select * from SYS_FORMULA_DEFINE where SchemeID = :s order by OrderKey, ID",
                DefinitionReader.Int("s", schemeId));
        }
    }
}
