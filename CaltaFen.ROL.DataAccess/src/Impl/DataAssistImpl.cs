using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using com.miletra.expression.common;
using CaltaFen.Nep;
using CaltaFen.ROL.DataAccess.Impl.Formula;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.DataAccess.Impl
{
    /// <summary>
    /// What the data access tells of the definitions and of the expressions of the query language:
    /// the fields an expression names (TABLE[FIELD]), their tables and dimensions, and the type of
    /// its result.
    /// </summary>
    public class DataAssistImpl : IDataAssist
    {
        private static readonly Regex FieldReference = new Regex(@"([A-Za-z_][A-Za-z0-9_]*)\s*\[\s*([^\],=]+?)\s*[\],]");
        private readonly IDataDefinitionsRuntimeController _dc = DataDefinitionsManagerFactory.NewInstance().GetRuntimeController();

        private readonly IContext _context;

        public DataAssistImpl(IContext context)
        {
            _context = context;
        }

        /// <summary>True for a table of periods: its only business key is its period field.</summary>
        public bool IsPeriodEntity(int tableId)
        {
            TableDefine table = _dc.QueryTableDefine(tableId);
            return table != null && table.PeriodFieldID > 0 && table.BizKeyFieldsID.Length == 1 && table.BizKeyFieldsID[0] == table.PeriodFieldID;
        }

        /// <summary>The fields an expression names, in order.</summary>
        internal List<FieldDefine> FieldsOf(string expression)
        {
            List<FieldDefine> fields = new List<FieldDefine>();
            if (string.IsNullOrEmpty(expression))
                return fields;
            foreach (Match match in FieldReference.Matches(StripStrings(expression)))
            {
                TableDefine table = _dc.QueryTableDefineByCode(match.Groups[1].Value);
                if (table == null)
                    continue;
                string code = match.Groups[2].Value;
                FieldDefine field = _dc.GetAllFieldsInTable(table.ID).FirstOrDefault(f => string.Equals(f.Code, code, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(f.FieldName, code, StringComparison.OrdinalIgnoreCase));
                if (field != null)
                    fields.Add(field);
            }
            return fields;
        }

        private static string StripStrings(string expression)
        {
            return Regex.Replace(expression, "\"[^\"]*\"|'[^']*'", "\"\"");
        }

        /// <summary>The tables (by table name) of the fields an expression names.</summary>
        public List<string> GetExpressionTableNames(int taskId, string expression)
        {
            return FieldsOf(expression).Select(f => f.TableName).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>The dimensions of an expression: those of the tables its fields stand in.</summary>
        public DimensionSet GetExpressionDimensions(int taskId, string expression)
        {
            NameSet names = new NameSet();
            foreach (int tableId in FieldsOf(expression).Select(f => f.OwnerTableID).Distinct())
            {
                TableDefine table = _dc.QueryTableDefine(tableId);
                foreach (int keyId in table.BizKeyFieldsID)
                {
                    FieldDefine key = _dc.QueryFieldDefine(keyId);
                    if (key != null)
                        names.Add(key.Code);
                }
            }
            return DimensionSet.ValueOf(names);
        }

        /// <summary>
        /// The type of an expression's result: a lone field gives its type, a lone text its text,
        /// a comparison or a logical word a logic value, anything else a number.
        /// </summary>
        public FieldType JudegExpressionResultType(int taskId, string expression)
        {
            string text = (expression ?? "").Trim();
            if (text.Length == 0)
                return FieldType.STRING;
            List<FieldDefine> fields = FieldsOf(text);
            if (fields.Count == 1 && Regex.IsMatch(text, @"^[A-Za-z_][A-Za-z0-9_]*\s*\[[^\]]*\]$"))
                return fields[0].Type;
            if (Regex.IsMatch(text, "^\"[^\"]*\"$|^'[^']*'$"))
                return FieldType.STRING;
            string bare = StripStrings(text);
            if (Regex.IsMatch(bare, @"(^|[^<>!])=|<>|!=|<|>|\b(and|or|not|like)\b", RegexOptions.IgnoreCase))
                return FieldType.BOOLEAN;
            if (bare.Contains("\"\"") && !Regex.IsMatch(bare, @"[-*/]"))
                return FieldType.STRING;
            return FieldType.FLOAT;
        }

        /// <summary>
        /// Whether an entity stands on a period: the task's master entity view whose table's
        /// business key fills the dimension (EntityValidityHelper of that view); an entity of a
        /// dimension no such view fills is taken as valid.
        /// </summary>
        public bool IsEntityValidOnPeriod(string dataAreaCode, string dimensionName, string entityKey, string period, int taskId)
        {
            TaskDefine task = ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController().QueryTaskDefine(taskId);
            IEntityViewRuntimeController views = DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController();
            foreach (int viewId in task == null ? new int[0] : task.MasterEntitiesID)
            {
                EntityViewDefine view = views.QueryEntityView(viewId);
                TableDefine table = view == null ? null : _dc.QueryTableDefine(view.TableID);
                if (table == null || IsPeriodEntity(table.ID) || table.BizKeyFieldsID.Length == 0)
                    continue;
                FieldDefine key = _dc.QueryFieldDefine(table.BizKeyFieldsID[0]);
                if (key != null && string.Equals(GetFieldDimensionName(key), dimensionName, StringComparison.OrdinalIgnoreCase))
                {
                    return new VersionManager.EntityValidityHelper(viewId, new List<string> { entityKey }, dataAreaCode, _context).IsValid(entityKey, period, taskId);
                }
            }
            return true;
        }

        /// <summary>The dimension a key field fills (as the compiled definitions tell it).</summary>
        public string GetFieldDimensionName(FieldDefine field)
        {
            return new Definitions.DataDefinitionsCache().GetDimensionName(field);
        }

        /// <summary>
        /// The calculation formulas of a scheme that write the field a data link shows (its
        /// LinkExpression holds the field id), as the FormulaCacheManager the host keeps on
        /// ROLInstance.FormulaCache finds them; null for a link that shows no field.
        /// </summary>
        public RelatedFormulas GetRelatedFormulas(int taskId, int schemeId, int dataLinkId)
        {
            DataLinkDefine link = ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController().QueryDataLinkDefine(dataLinkId);
            int fieldId;
            if (link == null || !int.TryParse(link.LinkExpression, out fieldId))
                return null;
            FormulaCacheManager formulas = (FormulaCacheManager)Context.GetRolContext(_context).Instance.FormulaCache;
            return formulas.GetRelatedFormulas(_context, taskId, schemeId, fieldId);
        }

        /// <summary>
        /// The calculation formulas of a scheme that write a data link (GetRelatedFormulas), each
        /// with the data links of its form whose fields stand right of its "=". A link that holds
        /// no field id is written by none.
        /// </summary>
        public List<CalcFormulaInfo> GetDataLinkCalcInfos(int taskId, int schemeId, int dataLinkId)
        {
            List<CalcFormulaInfo> infos = new List<CalcFormulaInfo>();
            RelatedFormulas related = GetRelatedFormulas(taskId, schemeId, dataLinkId);
            if (related == null)
                return infos;
            IRunTimeViewController views = ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController();
            DataLinkDefine link = views.QueryDataLinkDefine(dataLinkId);
            foreach (FormulaDefine formula in related.Writing)
            {
                int formId = formula.FormID;
                if (formId <= 0)
                {
                    DataRegionDefine region = views.QueryDataRegionDefine(link.DataRegionID);
                    formId = region == null ? 0 : region.FormID;
                }
                string right = formula.Expression.Substring(formula.Expression.IndexOf('=') + 1);
                HashSet<string> read = new HashSet<string>(FieldsOf(right).Select(f => f.ID.ToString()));
                List<DataLinkDefine> readLinks = new List<DataLinkDefine>();
                foreach (DataRegionDefine region in views.GetAllRegionsInForm(formId))
                    readLinks.AddRange(views.GetAllLinksInRegion(region.ID).Where(l => l.LinkExpression != null && read.Contains(l.LinkExpression)));
                infos.Add(new CalcFormulaInfo { Formula = formula, FormulaExpression = formula.Expression, ReadDataLinks = readLinks });
            }
            return infos;
        }
    }
}
