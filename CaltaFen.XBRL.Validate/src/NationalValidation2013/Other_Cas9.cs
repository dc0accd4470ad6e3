/*
 * Checks an instance document: any context with a segment is flagged, and each fact whose context
 * carries dimensions must match a dimension combination that the definition links allow for its
 * element. Contexts are first reduced to a normalised dimension key. Selected definition links are
 * then expanded into tables whose cells give, for each element key, the set of allowed domain
 * keys. Facts are looked up in both maps, and the failing facts are stored in application domain
 * data under the name fact.
 */
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.InstanceService;
using System.Collections.Generic;
using System.Linq;
using System;
using CaltaFen.XBRL.Validate.Interface;
namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class Other_Cas9 : IValidate
    {
        public string Define
        {
            get { return "事实的上下文中的维度信息，必须在定义链接库中定义。"; }
        }

        public string ValidateId
        {
            get { return "辅助校验1.0.9"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            this.Msg = new ValidateMsg();
            Instance instance = validateCase.Instance;
            DTS dts = instance.DTS;
            Dictionary<string, string> contextDic = new Dictionary<string, string>();
            foreach (CaltaFen.XBRL.InstanceService.Context context in instance.ContextList)
            {
                // A segment adds a message, but the context is still indexed, so its facts are
                // checked below as well.
                if (context.Entity.Segment != null)
                {
                    Msg.Add(string.Format("上下文{0}中包含Segment信息", context.Id));
                }
                // The key is upper-cased and trailing semicolons are removed, so ab;cd; becomes
                // AB;CD, and a null key becomes empty. A repeated context id makes Dictionary.Add
                // throw.
                contextDic.Add(context.Id, (context.GetDimKey() ?? string.Empty).ToUpper().TrimEnd(';'));
            }
            Dictionary<string, HashSet<string>> elmDimDic = new Dictionary<string, HashSet<string>>();
            foreach (DefinitionLink definitionLink in dts.DefinitionLinkList)
            {
                // A role's last path segment shorter than six characters is padded with spaces.
                // Only roles whose six-character flag ends in 4 or 1 are read.
                string roleFlag = definitionLink.Role.Split('/').Last().PadRight(6).Substring(0, 6);
                // For example, a last segment 200004xy gives the flag 200004 and is read, while 12
                // gives 12 followed by four spaces and is skipped.
                if (!(roleFlag.EndsWith("4") || roleFlag.EndsWith("1")))
                {
                    continue;
                }
                // Each primary item of the link becomes a table built against this instance, and
                // each cell of that table yields an element together with its domain key.
                var primaryItemDic = CaltaFen.XBRL.Core.DimensionViewer.InsViewHelper.GetPrimaryItems(definitionLink);
                foreach (var primaryItemLoc in primaryItemDic)
                {
                    CaltaFen.XBRL.Core.CellModel.TableParas table = new CaltaFen.XBRL.Core.CellModel.TableParas(definitionLink, primaryItemLoc.Value.Loc, primaryItemDic, instance);
                    foreach (CaltaFen.XBRL.Core.CellModel.CellParaInfo cellParaInfo in table.CellFinder.Values)
                    {
                        CaltaFen.XBRL.Core.CellModel.ElmWrapper elmWrapper = cellParaInfo.ToElmWrappper();
                        HashSet<string> dimSet;
                        if (!elmDimDic.TryGetValue(elmWrapper.ElmItem.Key, out dimSet))
                        {
                            dimSet = new HashSet<string>();
                            elmDimDic.Add(elmWrapper.ElmItem.Key, dimSet);
                        }
                        // A null domain key is stored as an empty string. Keys from all selected
                        // links build up in one set per element, so a combination allowed in any
                        // table counts.
                        string curDim = elmWrapper.GetDomainKey(instance.DimesionDefualtKey) ?? string.Empty;
                        if (!dimSet.Contains(curDim))
                        {
                            dimSet.Add(curDim);
                        }
                    }
                }
            }

            List<Fact> issueList = new List<Fact>();
            foreach (Fact factValue in instance.FactList)
            {
                // The indexer throws KeyNotFoundException when a fact refers to a context id that
                // is not in the context list. Facts whose context has no dimensions are not
                // checked.
                string curContextDim = contextDic[factValue.ContextRef];
                if (string.IsNullOrEmpty(curContextDim)) continue;
                HashSet<string> dimset;
                // A fact fails when its element appears in no table cell, or when its context key
                // is not among that element's collected domain keys; both cases give the same
                // message.
                if (!elmDimDic.TryGetValue(factValue.Name, out dimset))
                {
                    issueList.Add(factValue);
                    Msg.Add(string.Format("事实值：元素{0}；上下文{1}的维度信息没有在定义链接库中定义", factValue.Name, factValue.ContextRef));
                }
                else if (!dimset.Contains(curContextDim))
                {
                    issueList.Add(factValue);
                    Msg.Add(string.Format("事实值：元素{0}；上下文{1}的维度信息没有在定义链接库中定义", factValue.Name, factValue.ContextRef));
                }
            }

            // SetData replaces any earlier value stored under the name fact in the current
            // application domain.
            System.AppDomain.CurrentDomain.SetData("fact", issueList);

            return this.Msg.Count == 0;
        }

        private void RecursiveAxisDic(Loc loc, ref Dictionary<string, HashSet<string>> axisDic, HashSet<string> memberDic)
        {
            Element elm = loc.Element;
            if (Element.IsDimension(elm))
            {
                HashSet<string> domainSet;
                if (!axisDic.TryGetValue(elm.Key, out domainSet))
                {
                    domainSet = new HashSet<string>();
                    axisDic.Add(elm.Key, domainSet);
                }
                foreach (Arc arc in loc.GetArc())
                {
                    Loc domainLoc = arc.GetLoc();
                    RecursiveAxisDic(domainLoc, ref axisDic, domainSet);
                }
                return;
            }
            else if (Element.IsDomainMember(elm) && memberDic != null)
            {
                if (!memberDic.Contains(elm.Key))
                {
                    memberDic.Add(elm.Key);
                }
                foreach (Arc arc in loc.GetArc())
                {
                    Loc memberLoc = arc.GetLoc();
                    RecursiveAxisDic(memberLoc, ref axisDic, memberDic);
                }
                return;
            }

            foreach (Arc arc in loc.GetArc())
            {
                Loc item = arc.GetLoc();
                RecursiveAxisDic(item, ref axisDic, null);
            }
        }
    }
}
