/*
 * Reports facts whose context dimensions match none of the combinations collected for the fact's
 * element from the definition linkbase. Two lookups are built on first use and stored in the
 * validate case's OtherInfo, so later runs against the same case reuse them: context id to a
 * normalised dimension key, and element key to the set of domain keys gathered from selected
 * definition links. Each fact with a dimensional context then needs its element in the second
 * lookup and its context key in that element's set, otherwise one message is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.NationalValidation2013;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.Gzw2013
{
    [XbrlValidate("GZW2013Invalid", ValidateType.vt_Ins)]
    class Other_Gzw2 : IValidate
    {
        #region IValidate 成员

        public string Define
        {
            get
            {
                return "事实的上下文中的维度信息，必须在定义链接库中定义。";
            }
        }

        public string ValidateId
        {
            get
            {
                return "辅助校验1.01.02";
            }
        }

        public ValidateMsg Msg
        {
            get;
            set;
        }

        public bool Validate(Interface.ValidateCase validateCase)
        {
            this.Msg = new ValidateMsg(this.ValidateId, this.Define);
            Instance instance = validateCase.Instance;
            DTS dts = instance.DTS;
            object tmp;
            Dictionary<string, string> contextDimDic;
            // The cache key is shared through OtherInfo; a value of another type stored under it
            // becomes null through the as-cast, and the fact check below is then skipped.
            if (!validateCase.OtherInfo.TryGetValue("gzw2013contextDimDic", out tmp))
            {
                contextDimDic = new Dictionary<string, string>();
                foreach(Context context in instance.ContextList)
                {
                    if(context.Entity.Segment != null)
                    {
                        // Segments are reported only while this lookup is built, so a later run
                        // that finds it cached adds no segment messages.
                        this.Msg.Add(string.Format("上下文{0}中包含Segment信息", context.Id));
                    }
                    // Keys are upper-cased and lose trailing semicolons, and the fact check
                    // compares them by exact string equality with the collected domain keys; a
                    // context without dimensions maps to an empty string, and a repeated context
                    // id makes Dictionary.Add throw.
                    contextDimDic.Add(context.Id, (context.GetDimKey() ?? string.Empty).ToUpper().TrimEnd(new char[] { ';' }));
                }
                validateCase.OtherInfo.Add("gzw2013contextDimDic", contextDimDic);
            }
            else
            {
                contextDimDic = tmp as Dictionary<string, string>;
            }

            Dictionary<string, HashSet<string>> elmDomainKeyFinder;
            if (!validateCase.OtherInfo.TryGetValue("gzw2013elmDomainKeyFinder", out tmp))
            {
                elmDomainKeyFinder = new Dictionary<string, HashSet<string>>();
                string roleIndex;
                Dictionary<string, CaltaFen.XBRL.Core.DimensionViewer.InsViewLocWrapper> primaryLocDic;
                foreach (DefinitionLink link in dts.DefinitionLinkList)
                {
                    // Takes the first six characters of the role's last '/' segment, e.g.
                    // "a/b/200004xyz" gives "200004"; a segment shorter than six characters makes
                    // Substring throw.
                    roleIndex = link.Role.Split(new char[] { '/' }).Last().Substring(0, 6);
                    //辅表对照表指标体系表，需要该信息
                    if (roleIndex.EndsWith("4") || roleIndex.EndsWith("1"))
                    {
                        // Only links whose six-character index ends in "4" or "1" contribute
                        // combinations, so a fact whose element appears only in other links is
                        // reported when its context has dimensions.
                        primaryLocDic = CaltaFen.XBRL.Core.DimensionViewer.InsViewHelper.GetPrimaryItems(link);
                        #region 循环所有主项
                        foreach (KeyValuePair<string, CaltaFen.XBRL.Core.DimensionViewer.InsViewLocWrapper> primaryPair in primaryLocDic)
                        {
                            //对应视图，获取考虑多主模式下的所有可能项
                            CaltaFen.XBRL.Core.CellModel.TableParas vt = new CaltaFen.XBRL.Core.CellModel.TableParas(link, primaryPair.Value.Loc, primaryLocDic, instance);
                            // Every CellFinder entry of the TableParas built for this primary item
                            // adds its element key and domain key, so one element can collect keys
                            // from several links and primary items.
                            foreach (var pair in vt.CellFinder)
                            {
                                var primaryElm = pair.Value.ToElmWrappper();
                                HashSet<string> memberSet;
                                if (!elmDomainKeyFinder.TryGetValue(primaryElm.ElmItem.Key, out memberSet))
                                {
                                    memberSet = new HashSet<string>();
                                    elmDomainKeyFinder.Add(primaryElm.ElmItem.Key, memberSet);
                                }
                                
                                // A null domain key is stored as an empty string, which never
                                // matches in the fact check because contexts with an empty key are
                                // skipped there.
                                string domainKey = primaryElm.GetDomainKey(instance.DimesionDefualtKey) ?? string.Empty;
                                if(!memberSet.Contains(domainKey))
                                {
                                    memberSet.Add(domainKey);
                                }
                            }
                            
                        }
                        #endregion
                    }
                }


                validateCase.OtherInfo.Add("gzw2013elmDomainKeyFinder", elmDomainKeyFinder);
            }
            else
            {
                elmDomainKeyFinder = tmp as Dictionary<string, HashSet<string>>;
            }

            // Either lookup is null only when OtherInfo held a value of another type under its
            // key; the check is then skipped and the run passes unless segments were reported.
            if (elmDomainKeyFinder != null && contextDimDic != null)
            {
                List<Fact> removeList = new List<Fact>();
                HashSet<string> memberSet;
                string contextDimKey;
                foreach (Fact fact in instance.AllFactList)
                {
                    // Indexing throws KeyNotFoundException when a fact refers to a context id
                    // absent from the instance's context list.
                    contextDimKey = contextDimDic[fact.ContextRef];
                    if (string.IsNullOrEmpty(contextDimKey))
                    {
                        // Facts in contexts without dimensions are not checked.
                        continue;
                    }
                    if (!elmDomainKeyFinder.TryGetValue(fact.Name, out memberSet))
                    {
                        removeList.Add(fact);
                        // An element with no entry in any selected link has no allowed
                        // combinations at all.
                        this.Msg.Add(string.Format("事实值：元素{0}；上下文{1}的维度信息没有在定义链接库中定义", fact.Name, fact.ContextRef));
                        continue;
                    }
                    else if (!memberSet.Contains(contextDimKey))
                    {
                        // The element is known, but this context's dimension key differs as a
                        // string from every key collected for it.
                        removeList.Add(fact);
                        this.Msg.Add(string.Format("事实值：元素{0}；上下文{1}的维度信息没有在定义链接库中定义", fact.Name, fact.ContextRef));
                    }
                    
                }
            }


            return this.Msg.Count == 0;
        }

        private void RecursiveAxisDic(Loc loc, ref Dictionary<string, HashSet<string>> axisDic, HashSet<string> memberDic)
        {
            Element element = loc.Element;
            if (Element.IsDimension(element))
            {
                HashSet<string> tmp;
                if (!axisDic.TryGetValue(element.Key, out tmp))
                {
                    tmp = new HashSet<string>();
                    axisDic.Add(element.Key, tmp);
                }

                foreach (Arc arc in loc.GetArc())
                {
                    Loc tmpLoc = arc.GetLoc();
                    RecursiveAxisDic(tmpLoc, ref axisDic, tmp);
                }
            }
            else if (Element.IsDomainMember(element) && memberDic != null)
            {
                if (!memberDic.Contains(element.Key))
                {
                    memberDic.Add(element.Key);
                }

                foreach (Arc arc in loc.GetArc())
                {
                    Loc tmpLoc = arc.GetLoc();
                    RecursiveAxisDic(tmpLoc, ref axisDic, memberDic);
                }
            }
            else
            {
                foreach (Arc arc in loc.GetArc())
                {
                    Loc tmpLoc = arc.GetLoc();
                    RecursiveAxisDic(tmpLoc, ref axisDic, null);
                }
            }
        }

        #endregion


    }
}
