/*
 * Reports each definition link that uses more than one hypercube. For every link it collects the
 * distinct hypercube elements found at its arcs' locators and adds a message naming the link role
 * when there are more than one. The result is true only when no link was reported.
 */
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No4_23_3 : IValidate
    {
        public string Define
        {
            get { return "企业扩展分类标准定义链接库应当将每个维度表格放置在 单独的扩展链接角色中。"; }
        }

        public string ValidateId
        {
            get { return "4.23.3"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            var dts = validateCase.Dts;
            Msg = new ValidateMsg();
            foreach (DefinitionLink link in dts.DefinitionLinkList)
            {
                // Counts the distinct hypercubes referenced by arc locators, so one hypercube reached
                // by two arcs counts once.
                var hypercubes = new HashSet<Element>();
                foreach (var arc in link.GetAllArc())
                {
                    if (Element.IsHypercube(arc.GetLoc().Element))
                        hypercubes.Add(arc.GetLoc().Element);
                }
                var lastLevel = hypercubes.Count;
                // Zero or one hypercube passes; a role whose arcs reach two different hypercubes
                // gets one message.
                if (lastLevel > 1)
                    Msg.Add(string.Format("角色“{0}”的维度表格个数有误",link.Role));
            }

            return Msg.Count == 0;
        }
    }
}
