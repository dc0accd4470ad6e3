/*
 * Checks the taxonomy set of a validation case for arc roles outside a fixed allowed set, and
 * records one message for each offending arcrole declaration or arc. Validate scans the declared
 * arcrole types first, then the arcs in definition, presentation and calculation links, in that
 * order, adding to a fresh Msg. Definition arcs may use only the six dimensional arc roles,
 * presentation arcs only parent-child, and calculation arcs only summation-item. The check
 * succeeds only when nothing was recorded.
 */
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    class Other_CasEx3 : IValidate
    {
        #region IValidate 成员

        public string Define { get { return "需要使用标准弧角色。"; } }

        public string ValidateId { get { return "辅助校验2.0.3"; } }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            // Msg is replaced on each call, so messages from an earlier run on the same object do
            // not carry over.
            Msg = new ValidateMsg();
            DTS dts = validateCase.Dts;

            foreach (ArcroleType arcrole in dts.ArcroleTypeList)
            {
                // A declared arcrole type passes if XbrlConstUtils.IsArcrole accepts its URI or if
                // it is one of the six dimensional roles below; any other URI is reported as an
                // unsupported arc role.
                if (!XbrlConstUtils.IsArcrole(arcrole.ArcroleURI))
                {
                    switch (arcrole.ArcroleURI)
                    {
                        case "http://xbrl.org/int/dim/arcrole/all":
                        case "http://xbrl.org/int/dim/arcrole/notAll":
                        case "http://xbrl.org/int/dim/arcrole/dimension-default":
                        case "http://xbrl.org/int/dim/arcrole/dimension-domain":
                        case "http://xbrl.org/int/dim/arcrole/domain-member":
                        case "http://xbrl.org/int/dim/arcrole/hypercube-dimension":
                            break;
                        default:
                            Msg.Add(string.Format("不支持的弧角色{0}", arcrole.ArcroleURI));
                            break;
                    }
                }
            }

            // Unlike the declaration check above, definition arcs are not passed through
            // IsArcrole, so any role outside these six dimensional ones is reported. A role that
            // repeats on several arcs yields one message per arc.
            foreach (DefinitionLink dl in dts.DefinitionLinkList)
            {
                foreach (DefinitionArc da in dl.ArcList)
                {
                    switch (da.Arcrole)
                    {
                        case "http://xbrl.org/int/dim/arcrole/all":
                        case "http://xbrl.org/int/dim/arcrole/notAll":
                        case "http://xbrl.org/int/dim/arcrole/dimension-default":
                        case "http://xbrl.org/int/dim/arcrole/dimension-domain":
                        case "http://xbrl.org/int/dim/arcrole/domain-member":
                        case "http://xbrl.org/int/dim/arcrole/hypercube-dimension":
                            break;
                        default:
                            Msg.Add(string.Format("定义链接库不建议使用弧角色“{0}”", da.Arcrole));
                            break;
                    }
                }
            }

            // Any presentation arc whose role differs from parent-child is reported.
            foreach (PresentationLink pl in dts.PresentationLinkList)
            {
                foreach (PresentationArc pa in pl.ArcList)
                {
                    if (pa.Arcrole != "http://www.xbrl.org/2003/arcrole/parent-child")
                    {
                        Msg.Add(string.Format("列报链接库不建议使用弧角色“{0}”", pa.Arcrole));
                    }
                }
            }

            foreach (CalculationLink cl in dts.CalculationLinkList)
            {
                foreach (CalculationArc ca in cl.ArcList)
                {
                    if (ca.Arcrole != "http://www.xbrl.org/2003/arcrole/summation-item")
                    {
                        Msg.Add(string.Format("计算链接库不建议使用弧角色“{0}”", ca.Arcrole));
                    }
                }
            }

            // True means no arc role was reported; the details are left in Msg for the caller.
            return Msg.Count == 0;
        }

        #endregion
    }
}
