/*
 * Runs every GZW2013 rule in this assembly against one instance and supplies the lookup tables
 * those rules share. Validate finds each type whose first XbrlValidateAttribute has ValidateId
 * "GZW2013", creates it with its parameterless constructor, and runs it on a single ValidateCase.
 * Each non-empty message set is copied into errList. Because that case is shared, the static
 * helpers keep their dictionaries in its OtherInfo: the first rule that asks for units, contexts
 * or elements builds the table, and later rules get the same object back. Unit and context tables
 * are tied to a file name; the element table is built once per case.
 */
using System.Collections.Generic;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.NationalValidation2013;
using CaltaFen.XBRL.TaxonomyService;
using Fact = CaltaFen.XBRL.InstanceService.Fact;

namespace CaltaFen.XBRL.Validate.Gzw._2013
{
    internal class GzwValidater2013
    {
        public void Validate(Instance curInstance, ref List<ValidateMsg> errList)
        {
            var validateCase = new ValidateCase();
            validateCase.Instance = curInstance;

            List<IValidate> validaters=new List<IValidate>();

            // The attribute is the only filter, so a rule type is picked up without being
            // registered anywhere, and rules run in the order GetTypes returns the types.
            foreach (var type in this.GetType().Assembly.GetTypes())
            {
                var atts = type.GetCustomAttributes(typeof(XbrlValidateAttribute), false);
                if (atts.Length > 0)
                {
                    // Only the first attribute is read, and inherit is false, so an attribute on a
                    // base class does not make a derived class a GZW2013 rule.
                    var att = (XbrlValidateAttribute)atts[0];
                    if (att.ValidateId == "GZW2013")
                    {
                        // The type must have a public parameterless constructor and implement
                        // IValidate; otherwise this line throws and the whole run stops.
                        var validater = (IValidate)type.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
                        validaters.Add(validater);
                    }
                }
            }

            foreach (var v in validaters)
            {
                v.Validate(validateCase);
                // Msg is read only after Validate has run, since each rule creates it there; a
                // rule with no messages adds nothing to errList.
                if (v.Msg.Count > 0)
                    errList.Add(v.Msg);
            }
        }

        #region Instance文件有关的规则检查所用的共通方法

        /// <summary>
        /// 取得当前实例的单位ID和单位一览，当实例文档发生改变后执行。
        /// </summary>
        /// <param name="validateCase"></param>
        /// <param name="insFileName"></param>
        /// <returns></returns>
        internal static Dictionary<string, Unit> GetYieldUnitDic(ValidateCase validateCase, string insFileName)
        {
            //判断当前缓存数据是否为当前实例文档数据，如果是则直接返回缓存。
            object curInsFileName;
            // The unit cache uses its own file-name key, separate from the context cache, so each
            // table is checked and rebuilt on its own.
            if (validateCase.OtherInfo.TryGetValue("Gzw2013CurInsFileNameUnit", out curInsFileName))
            {
                if (curInsFileName.ToString() == insFileName)
                {
                    return validateCase.OtherInfo["Gzw2013UnitDic"] as Dictionary<string, Unit>;
                }
            }

            Dictionary<string, Unit> unitDic = new Dictionary<string, Unit>();
            var curInstance = validateCase.Instance;
            if (curInstance != null)
            {
                foreach (Unit unit in curInstance.UnitList)
                {
                    // Dictionary.Add throws ArgumentException if two units share an Id.
                    unitDic.Add(unit.Id, unit);
                }
            }

            // When Instance is null, an empty dictionary is cached under the given name and
            // returned to later callers that pass the same name.
            validateCase.OtherInfo["Gzw2013CurInsFileNameUnit"] = insFileName;
            validateCase.OtherInfo["Gzw2013UnitDic"] = unitDic;
            return unitDic;
        }

        /// <summary>
        /// 取得当前实例的上下文ID和上下文一览，当实例文档发生改变后执行。 
        /// </summary>
        /// <param name="validateCase"></param>
        /// <param name="insFileName"></param>
        /// <returns></returns>
        internal static Dictionary<string, Context> GetYieldContextDic(ValidateCase validateCase, string insFileName)
        {
            //判断当前缓存数据是否为当前实例文档数据，如果是则直接返回缓存。
            object curInsFileName;
            if (validateCase.OtherInfo.TryGetValue("Gzw2013CurInsFileName", out curInsFileName))
            {
                if (curInsFileName.ToString() == insFileName)
                {
                    return validateCase.OtherInfo["Gzw2013ContextDic"] as Dictionary<string, Context>;
                }
            }

            Dictionary<string, Context> contextDic = new Dictionary<string, Context>();
            var curInstance = validateCase.Instance;
            if (curInstance != null)
            {
                foreach (Context context in curInstance.ContextList)
                {
                    // A duplicate context Id throws here, as with units.
                    contextDic.Add(context.Id, context);
                }
            }

            validateCase.OtherInfo["Gzw2013CurInsFileName"] = insFileName;
            validateCase.OtherInfo["Gzw2013ContextDic"] = contextDic;
            return contextDic;
        }
        #endregion

        #region DTS有关的规则检查所用的共通方法

        /// <summary>
        /// 获取格式化的数据项字典
        /// </summary>
        /// <param name="validateCase"></param>
        /// <returns></returns>
        public static Dictionary<string, Element> GetElmDic(ValidateCase validateCase)
        {
            object dic;
            // No file name is checked, so once built, this table is returned for the rest of the
            // case even if Instance changes.
            if (validateCase.OtherInfo.TryGetValue("Gzw2013ElmDic", out dic))
            {
                return dic as Dictionary<string, Element>;
            }

            DTS curDts;
            var curInstance = validateCase.Instance;

            // The instance's own DTS is preferred; the case's Dts is used only when there is no
            // instance.
            if (curInstance != null)
            {
                curDts = curInstance.DTS;
            }
            else
            {
                curDts = validateCase.Dts;
            }

            Dictionary<string, Element> elmDic = new Dictionary<string, Element>();
            if (curDts != null)
            {
                foreach (Element element in curDts.ElementList)
                {
                    // Elements are keyed by Key, or by Id when Key is null; two elements with the
                    // same resulting key make Add throw.
                    elmDic.Add(element.Key ?? element.Id, element);
                }
            }

            validateCase.OtherInfo.Add("Gzw2013ElmDic", elmDic);

            return elmDic;
        }
        #endregion
    }
}
