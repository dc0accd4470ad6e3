using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.DataAccess
{
    /// <summary>Checks the formulas of a task and tells what they use.</summary>
    public interface IFormulaSyntaxChecker
    {
        /// <summary>
        /// The expression of a formula text, with the formula variables it names (VarCodes):
        /// the bare names that are no field (TABLE[FIELD]), function, word or text.
        /// </summary>
        Expression GetParserExpression(string text);
    }

    internal class FormulaSyntaxChecker : IFormulaSyntaxChecker
    {
        private static readonly Regex Name = new Regex(@"[A-Za-z_\u4e00-\u9fa5][A-Za-z0-9_\u4e00-\u9fa5]*");
        private static readonly HashSet<string> Words = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "and", "or", "not", "like", "if", "then", "else", "true", "false", "null"
        };

        public Expression GetParserExpression(string text)
        {
            if (text == null)
                return null;
            Expression expression = new Expression(text);
            // texts and bracketed field names are blanked out, keeping every position
            string bare = Regex.Replace(text, "\"[^\"]*\"|'[^']*'|\\[[^\\]]*\\]", m => new string(' ', m.Length));
            List<string> codes = new List<string>();
            foreach (Match match in Name.Matches(bare))
            {
                int end = match.Index + match.Length;
                bool table = text.Substring(end).TrimStart().StartsWith("[");
                bool function = bare.Substring(end).TrimStart().StartsWith("(");
                if (table || function || Words.Contains(match.Value) || codes.Contains(match.Value))
                    continue;
                codes.Add(match.Value);
            }
            expression.VarCodes = codes;
            return expression;
        }
    }

    /// <summary>
    /// The scripts a task runs on events of its queries ("OnQuerying"): the host registers them on
    /// ROLInstance.ScriptCache.
    /// </summary>
    public interface IScriptManager
    {
        /// <summary>The script object of the task for the event, or null.</summary>
        object GetScriptInstance(IContext context, int taskId, string eventName);
    }

    public class ScriptManager : IScriptManager
    {
        private readonly Dictionary<string, object> _scripts = new Dictionary<string, object>();

        public void Register(int taskId, string eventName, object script)
        {
            lock (_scripts)
                _scripts[taskId + ":" + eventName] = script;
        }

        public object GetScriptInstance(IContext context, int taskId, string eventName)
        {
            object script;
            lock (_scripts)
                return _scripts.TryGetValue(taskId + ":" + eventName, out script) ? script : null;
        }
    }
}

namespace CaltaFen.ROL.DataAccess.Impl.Formula
{
    /// <summary>What the formulas of a scheme do to one field.</summary>
    public class RelatedFormulas
    {
        public RelatedFormulas(IList<FormulaDefine> writing)
        {
            Writing = writing;
        }

        /// <summary>the calculation formulas that write the field</summary>
        public IList<FormulaDefine> Writing { get; private set; }

        /// <summary>the ids of the formulas that write the field</summary>
        public IList<int> WriteFormulaIds
        {
            get { return Writing.Select(f => f.ID).ToList(); }
        }

        /// <summary>whether a formula that runs by itself writes the field</summary>
        public bool HasAutoExecWrite
        {
            get { return Writing.Any(f => f.AutoExecute); }
        }
    }

    /// <summary>
    /// The formulas of the schemes, as the host keeps them on ROLInstance.FormulaCache: a
    /// calculation formula "TABLE[FIELD] = ..." writes the field left of its first "=".
    /// </summary>
    public class FormulaCacheManager
    {
        private readonly Dictionary<int, List<FormulaDefine>> _schemes = new Dictionary<int, List<FormulaDefine>>();

        public RelatedFormulas GetRelatedFormulas(IContext context, int taskId, int schemeId, int fieldUid)
        {
            List<FormulaDefine> formulas;
            lock (_schemes)
            {
                if (!_schemes.TryGetValue(schemeId, out formulas))
                {
                    formulas = FormulaDefinitionsManagerFactory.NewInstance().getRuntimeController().QuerySchemeFormulas(schemeId);
                    _schemes[schemeId] = formulas;
                }
            }
            Impl.Definitions.DataDefinitionsCache definitions = new Impl.Definitions.DataDefinitionsCache();
            List<FormulaDefine> writing = new List<FormulaDefine>();
            foreach (FormulaDefine formula in formulas.Where(f => f.UseCalculate && !string.IsNullOrEmpty(f.Expression)))
            {
                Match target = Regex.Match(formula.Expression, @"^\s*([A-Za-z_][A-Za-z0-9_]*)\s*\[\s*([^\]]+?)\s*\]\s*=");
                if (!target.Success)
                    continue;
                FieldDefine field = definitions.FindField(target.Groups[1].Value, target.Groups[2].Value);
                if (field != null && field.ID == fieldUid)
                    writing.Add(formula);
            }
            return new RelatedFormulas(writing);
        }
    }
}

namespace CaltaFen.ROL.DataAccess.Impl.Query
{
    /// <summary>How a user reads and writes values: numbers with either decimal point and with group separators.</summary>
    public class DataFormat
    {
        public DataFormat(int userId)
        {
            UserId = userId;
        }

        public int UserId { get; private set; }

        public AbstractData ParseData(FieldType fieldType, string text)
        {
            switch (fieldType)
            {
                case FieldType.FLOAT:
                case FieldType.INTEGER:
                case FieldType.CURRENCY:
                case FieldType.Percent:
                case FieldType.Price:
                case FieldType.Quantity:
                case FieldType.ExchangeRate:
                    string number = (text ?? "").Replace(",", "").Replace(" ", "").TrimEnd('%');
                    return AbstractData.valueOf(double.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture));
                case FieldType.DATE:
                    return AbstractData.valueOfDate(DateTime.Parse(text, CultureInfo.InvariantCulture));
                case FieldType.DATETIME:
                    return AbstractData.valueOfDateTime(DateTime.Parse(text, CultureInfo.InvariantCulture));
                case FieldType.BOOLEAN:
                    return AbstractData.valueOf(text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase));
                default:
                    return AbstractData.valueOf(text);
            }
        }

        public string FormatData(AbstractData data)
        {
            return data == null ? "" : data.AsString;
        }
    }
}

namespace CaltaFen.ROL.DataAccess.Impl.VersionManager
{
    /// <summary>
    /// Tells whether entities of a view stand in it. Plain minimum: the dated versions of the
    /// entity tables are not kept here, so an entity stands for every period once it is in the view.
    /// </summary>
    public class EntityValidityHelper
    {
        private readonly HashSet<string> _valid = new HashSet<string>();

        public EntityValidityHelper(int viewId, List<string> codes, string dataAreaCode, IContext context)
        {
            EntityViewDefine view = DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController().QueryEntityView(viewId);
            if (view == null)
                return;
            IEntityQuery query = DefaultDataAccessProvider.NewEntityQuery(context);
            query.EntityView = view;
            query.LoadMode = EntityLoadMode.Tiled;
            query.QueryVersionDate = TableDefine.DateVersionForAll;
            using (IEntityTable table = query.ExecuteReader(context))
            {
                foreach (string code in codes)
                {
                    if (code != null && table.FindByEntityKey(code) != null)
                        _valid.Add(code);
                }
            }
        }

        public bool IsValid(string code, string period, int taskId)
        {
            return code != null && _valid.Contains(code);
        }
    }
}
