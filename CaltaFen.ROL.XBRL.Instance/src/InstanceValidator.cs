/*
 * Checks the current instance in two ways. XmlValidator validates the saved file against the
 * taxonomy's element schema. Validator checks calculation links by testing, for every context and
 * unit pair in use, that each parent fact equals the weighted sum of its children. Failures
 * surface as InstanceException, and the calculation check stops at the first mismatch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using CaltaFen.ROL.XBRL.Service;

namespace CaltaFen.ROL.XBRL.Instance
{
    public class InstanceValidator
    {
        private Dictionary<string, decimal> dictData;

        private InstanceValidator()
        {
        }

        public static void XmlValidator()
        {
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.Schemas.Add(Instance.DTS.ElementFile.FileNamespace, Instance.DTS.ElementFile.URL);
                settings.ValidationType = ValidationType.Schema;

                // Reading the file to the end is what drives validation: with no
                // ValidationEventHandler, a schema error throws out of Read. The path is joined
                // with a backslash.
                using (XmlReader r = XmlReader.Create(Instance.Current.FileDirectory + "\\" + Instance.Current.FileName, settings))
                while (r.Read())
                {
                }
            }
            catch (XmlSchemaException ex)
            {
                // A schema error is rethrown with the offending source line only when it comes
                // from a local file and its message does not contain the fixed taxonomy namespace
                // text; all other schema errors are ignored.
                if (ex.SourceUri.StartsWith("file:///") && !ex.Message.Contains(" http://xbrl.mof.gov.cn/taxonomy/2010-09-30/cas"))
                {
                    string[] contents = File.ReadAllLines(ex.SourceUri.Replace("file:///", ""));
                    // LineNumber is 1-based, hence the index LineNumber - 1 into the array of file
                    // lines.
                    throw new InstanceException("{0}\n{1}\n文件：{2}\n行号：{3}", contents[ex.LineNumber - 1], ex.Message, ex.SourceUri, ex.LineNumber);
                }
            }
        }

        public static void Validator()
        {
            InstanceValidator validator = new InstanceValidator();
            validator.CalculationValidator();
        }

        private void CalculationValidator()
        {
            // Facts that lack a context or a unit are skipped; two facts with the same context,
            // unit and element make ToDictionary throw.
            dictData = (from t in Instance.Current.FactManager.ListData
                        where !string.IsNullOrEmpty(t.ContextRef) && !string.IsNullOrEmpty(t.UnitRef)
                        select t).ToDictionary(k => string.Format("{0}@{1}@{2}", k.ContextRef, k.UnitRef, k.Element.Key), v => Convert.ToDecimal(v.Value));

            List<string> idlist = (from t in Instance.Current.FactManager.ListData
                                   where !string.IsNullOrEmpty(t.ContextRef) && !string.IsNullOrEmpty(t.UnitRef)
                                   select string.Format("{0}@{1}", t.ContextRef, t.UnitRef)).Distinct().ToList();
            string[] contextref;
            foreach (var item in idlist)
            {
                contextref = item.Split('@');
                // Splits back the context and unit pair that was joined with @ above, then checks
                // it against every calculation role.
                ValidatorLinkRef(contextref[0], contextref[1]);
            }
        }

        private void ValidatorLinkRef(string contextRef, string unitRef)
        {
            foreach (LinkRefItem roleItem in Instance.DTS.CalculationList)
            {
                foreach (TreeItem item in roleItem.ParentList)
                    ValidatorItem(item, contextRef, unitRef);
            }
        }

        /// <summary>
        /// Each child subtree is checked while the sum is being built, so a mismatch lower down
        /// throws before this parent is compared. A missing parent fact counts as 0. Example: a
        /// parent of 100 with children of 60 and 40 at weight 1 passes; with weight -1 on the 40,
        /// the sum is 20 and the check throws.
        /// </summary>
        private void ValidatorItem(TreeItem parentItem, string contextRef, string unitRef)
        {
            decimal value = 0;
            foreach (TreeItem item in parentItem.ChildNodes)
            {
                value += GetValue(item, contextRef, unitRef);
                if (item.ChildNodes.Count > 0)
                    ValidatorItem(item, contextRef, unitRef);
            }

            decimal parentValue = 0;
            dictData.TryGetValue(string.Format("{0}@{1}@{2}", contextRef, unitRef, parentItem.Element.Key), out parentValue);
            if (value != parentValue)
                throw new InstanceException("计算链接库校验出现错误：\r\n 元素：{0}({1}) 不等于他的下级的和！", parentItem.Element.Text, parentItem.Element.Key);
        }

        private decimal GetValue(TreeItem item, string contextRef, string unitRef)
        {
            decimal val = 0;
            // A missing fact counts as 0; otherwise the value is scaled by the arc weight.
            dictData.TryGetValue(string.Format("{0}@{1}@{2}", contextRef, unitRef, item.Element.Key), out val);
            val *= Convert.ToDecimal(item.ArcWeight);

            return val;
        }
    }
}
