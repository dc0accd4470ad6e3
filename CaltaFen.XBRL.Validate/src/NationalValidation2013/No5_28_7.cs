/*
 * Reports any fact that repeats the name, context, unit and language of an earlier fact. Each fact
 * is reduced to a composite text key kept in a HashSet. A fact whose key was already seen adds a
 * message, and the check passes only when every key is unique.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 对于同一披露项目，实例文档不得进行重复标记，标记事项必须拥有唯一的元素，上下文，单位（unit）和语言（Lang）属性。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    public class No5_28_7 : IValidate
    {
        #region IValidate 成员

        public string Define
        {
            get { return "实例文档不能对同一披露项目进行重复标记，标记事项必须拥有唯一的元素，上下文，单位（unit）和语言（Lang）属性。"; }
        }

        public string ValidateId
        {
            get { return "5.28.7"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            Instance instance = validateCase.Instance;
            Msg = new ValidateMsg();
            HashSet<string> facts = new HashSet<string>();
            string uniqueKey;
            foreach (Fact f in instance.FactList)
            {
                // Facts without a unit are keyed by name, context and Lang, so two text facts
                // in different languages stay distinct.
                uniqueKey = string.IsNullOrEmpty(f.UnitRef) ?
                                   string.Format("{0}-{1}--{2}", f.Name, f.ContextRef, f.Lang)
                                  : string.Format("{0}-{1}-{2}-{3}", f.Name, f.ContextRef, f.UnitRef, f.Lang);
                // The first occurrence is stored and never reported. For example, three identical
                // facts give two messages.
                if (facts.Contains(uniqueKey))
                { Msg.Add(string.Format("事实值有重复：元素名“{0}”；上下文“{1}”；单位“{2}”；语言“{3}”",
                          f.Name, f.ContextRef, f.UnitRef, f.Lang));
                }
                else
                    facts.Add(uniqueKey);
            }
            return Msg.Count == 0;
        }

        #endregion
    }
}
