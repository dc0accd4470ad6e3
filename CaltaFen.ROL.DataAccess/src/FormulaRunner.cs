using System.Collections.Generic;
using System.Linq;
using com.miletra.expression;
using com.miletra.expression.nodes;
using com.miletra.expression.parsing;
using com.miletra.expression.var;
using com.miletra.lists;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.DataAccess
{
    /// <summary>What a formula run covers: the task, its formula scheme and the formulas to run.</summary>
    public class FmlCalcParams
    {
        public FmlCalcParams(int taskId, int schemeId)
        {
            TaskId = taskId;
            SchemeId = schemeId;
            RunManualCalc = true;
        }

        public int TaskId { get; private set; }

        public int SchemeId { get; private set; }

        /// <summary>whether the calculation formulas that do not run by themselves (AutoExecute off) are run too</summary>
        public bool RunManualCalc { get; set; }

        /// <summary>the ids of the formulas to run; null for every formula of the scheme</summary>
        public List<int> RunFormulaIds { get; set; }
    }

    /// <summary>Runs the formulas of a scheme over the data of a data area.</summary>
    public interface IFormulaRunner
    {
        /// <summary>
        /// Loads the formulas the parameters name and parses each with the expression engine, its
        /// TABLE[FIELD] items as the fields of the definitions; a formula that does not parse
        /// throws its ParseException.
        /// </summary>
        void Prepare(string dataAreaCode, FmlCalcParams calcParams);
    }

    internal class FormulaRunner : IFormulaRunner
    {
        private readonly List<Expression> _expressions = new List<Expression>();

        public void Prepare(string dataAreaCode, FmlCalcParams calcParams)
        {
            _expressions.Clear();
            IFormulaDefinitionsController controller = FormulaDefinitionsManagerFactory.NewInstance().getRuntimeController();
            Parser parser = new Parser();
            parser.registerDataFinder(new FieldFinder());
            foreach (FormulaDefine formula in controller.QuerySchemeFormulas(calcParams.SchemeId))
            {
                if (calcParams.RunFormulaIds != null && !calcParams.RunFormulaIds.Contains(formula.ID))
                    continue;
                if (string.IsNullOrEmpty(formula.Expression))
                    continue;
                if (formula.UseCalculate && !formula.AutoExecute && !calcParams.RunManualCalc)
                    continue;
                _expressions.AddRange(formula.UseCalculate ? parser.parseCalcExpression(formula.Expression)
                    : parser.parseCheckExpression(formula.Expression, formula.DataItems));
            }
        }

        /// <summary>The fields of the definitions as the engine's items TABLE[FIELD], each a variable of the field's type.</summary>
        private class FieldFinder : DynamicDataFinder
        {
            private readonly Impl.Definitions.DataDefinitionsCache _definitions = new Impl.Definitions.DataDefinitionsCache();

            public DynamicDataNode findItem(int taskTag, string groupName, string itemName, string defaultGroupName)
            {
                FieldDefine field = _definitions.FindField(groupName ?? defaultGroupName, itemName);
                if (field == null)
                    return null;
                int type = (int)field.Type;
                return new VariableDataNode(new Variable(field.Code, type >= DataTypes.Float && type <= DataTypes.DateTime ? type : DataTypes.Float, field.Title, false));
            }

            public DynamicDataNode findItem(int taskTag, string groupName, int rowCoord, int colCoord)
            {
                return null;
            }

            public IntList[] findAllColRows(int taskTag, string groupName)
            {
                return null;
            }

            public IntList findMatchRows(int taskTag, string groupName, int colCoord)
            {
                return null;
            }

            public IntList findMatchCols(int taskTag, string groupName, int rowCoord)
            {
                return null;
            }
        }
    }
}
