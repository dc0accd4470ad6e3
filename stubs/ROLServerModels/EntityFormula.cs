// Part of the ROL server stand-in: the entity filter formulas the entity picker builds, clauses
// Table[FIELD]="value" (or <>) joined by AND and OR, AND binding first. FIELD is BBLX (report
// type), CODE (key), NAME (caption) or PARENT (parent key). The ROL formula engine itself is not
// stood in for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ROLServerModels
{
    public static class EntityFormula
    {
        private static readonly Regex Clause = new Regex("^\\s*\\w*\\[(?<field>\\w+)\\]\\s*(?<op>=|<>)\\s*\"(?<value>[^\"]*)\"\\s*$");

        public static IEnumerable<EntityRow> Select(string formula, IEnumerable<EntityRow> rows)
        {
            if (string.IsNullOrEmpty(formula))
            {
                return rows;
            }
            List<List<Func<EntityRow, bool>>> any = new List<List<Func<EntityRow, bool>>>();
            foreach (string group in Regex.Split(formula, "\\s+OR\\s+", RegexOptions.IgnoreCase))
            {
                List<Func<EntityRow, bool>> all = new List<Func<EntityRow, bool>>();
                foreach (string text in Regex.Split(group, "\\s+AND\\s+", RegexOptions.IgnoreCase))
                {
                    all.Add(Parse(text));
                }
                any.Add(all);
            }
            return rows.Where(r => any.Any(all => all.All(test => test(r))));
        }

        private static Func<EntityRow, bool> Parse(string text)
        {
            Match m = Clause.Match(text);
            if (!m.Success)
            {
                throw new FormatException("不能识别的实体公式：" + text);
            }
            string value = m.Groups["value"].Value;
            bool equal = m.Groups["op"].Value == "=";
            Func<EntityRow, string> field;
            switch (m.Groups["field"].Value.ToUpperInvariant())
            {
                case "BBLX": field = r => r.Bblx; break;
                case "CODE": field = r => r.Key; break;
                case "NAME": field = r => r.Caption; break;
                case "PARENT": field = r => r.Parent; break;
                default: throw new FormatException("实体公式中不能识别的字段：" + m.Groups["field"].Value);
            }
            return r => string.Equals(field(r) ?? string.Empty, value, StringComparison.Ordinal) == equal;
        }
    }
}
