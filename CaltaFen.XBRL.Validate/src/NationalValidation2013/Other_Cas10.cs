/*
 * Checks the definition and presentation linkbases of a taxonomy for dimensional arc attributes,
 * adding one message for each breach. Definition arcs with the all arcrole must carry
 * contextElement scenario and closed true, and presentation arcs must carry neither attribute. The
 * result is true only when no message was added.
 */
using CaltaFen.XBRL.TaxonomyService;
using System.Collections.Generic;
using System.Linq;
using System;
using CaltaFen.XBRL.Validate.Interface;
namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    class Other_Cas10 : IValidate
    {
        public string Define
        {
            get { return "定义链接库中链接角色为“http://xbrl.org/int/dim/arcrole/all”的arc的closed属性应该为true。"; }
        }

        public string ValidateId
        {
            get { return "辅助校验1.0.10"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            // A new message list is made on each call, so messages from an earlier run never carry
            // over.
            this.Msg = new ValidateMsg();
            DTS dts = validateCase.Dts;
            DefinitionLinkCollection definitionLinkList = dts.DefinitionLinkList;
            List<Arc> arcList;
            foreach (DefinitionLink definitionLink in definitionLinkList)
            {
                arcList = definitionLink.GetAllArc();
                foreach (Arc item in arcList)
                {
                    // Null arcs are skipped. Only arcs with the all arcrole are checked; other
                    // definition arcs pass untouched.
                    if (item != null && item.Arcrole == "http://xbrl.org/int/dim/arcrole/all")
                    {
                        // The comparison is exact and case-sensitive, so both a missing attribute
                        // and a value such as Scenario produce a message.
                        if (item.ContextElement == null ||
                            (!item.ContextElement.Equals("scenario")))
                        {
                            Msg.Add(string.Format("扩展定义链接库中，扩展链接角色[{0}]中，弧[from={1},to={2}]的contextElement属性应该为scenario",
                                definitionLink.Role, item.From, item.To));
                        }
                        // Closed must be the literal string true: empty, null, True and false each
                        // add a message. Both checks run, so one arc can add two messages.
                        if (string.IsNullOrEmpty(item.Closed) ||
                            (!string.IsNullOrEmpty(item.Closed) && !item.Closed.Equals("true")))
                        {
                            Msg.Add(string.Format("扩展定义链接库中，扩展链接角色[{0}]中，弧[from={1},to={2}]的closed属性应该为true",
                                definitionLink.Role, item.From, item.To));
                        }
                    }
                }
            }

            PresentationLinkCollection presentationLinkList = dts.PresentationLinkList;
            foreach (PresentationLink presentationLink in presentationLinkList)
            {
                arcList = presentationLink.GetAllArc();
                foreach (Arc item in arcList)
                {
                    // Every presentation arc is checked, whatever its arcrole. Any non-null
                    // contextElement counts as present, even an empty one, while an empty closed
                    // value does not count.
                    if (item.ContextElement != null)
                    {
                        Msg.Add(string.Format("扩展列报链接库中，扩展链接角色[{0}]中，弧[from={1},to={2}]不应包含contextElement属性",
                            presentationLink.Role, item.From, item.To));
                    }
                    if (!string.IsNullOrEmpty(item.Closed))
                    {
                        Msg.Add(string.Format("扩展列报链接库中，扩展链接角色[{0}]中，弧[from={1},to={2}]不应包含closed属性",
                            presentationLink.Role, item.From, item.To));
                    }
                }
            }

            return Msg.Count == 0;
        }
    }
}
