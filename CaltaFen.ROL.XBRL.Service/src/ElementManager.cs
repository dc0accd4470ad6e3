/*
 * Indexes the schema elements of the current taxonomy two ways: the base DictNode, keyed
 * "prefix:name", and DictElementByID, keyed by element ID. The constructor builds the ID index
 * once from the analysed nodes, and the create, remove and ID-edit methods here update both so
 * they stay in step. The Create overloads build on the three-argument one, which enforces unique
 * IDs. The others add type, period, abstract and nillable defaults chosen by substitution group.
 * Renames and ID changes return false instead of throwing when blocked. An ID change is blocked
 * while link bases or labels still use the old ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace CaltaFen.ROL.XBRL.Service
{
    public class ElementManager : NodeManager<Element>
    {
        /// <summary>
        /// Secondary index over the same Element objects held in DictNode; elements whose ID is
        /// null are never entered.
        /// </summary>
        internal Dictionary<string, Element> DictElementByID;

        internal ElementManager()
        {
            // Must run first, because the ID index is derived from the DictNode contents it fills.
            AnalyseNode();         
            // ToDictionary throws if two analysed elements share a non-null ID, so duplicate IDs
            // in the loaded schema fail construction.
            DictElementByID = DictNode.Values.Where(t => t.ID != null).ToDictionary(k => k.ID, v => v);
 
        }

        public Element GetElementByID(string id)
        {
            Element e = null;

            // A null id makes TryGetValue throw rather than return null.
            if (DictElementByID.TryGetValue(id, out e))
            {
                return e;
            }
            return null;
        }

        [Obsolete("元素命名空间可能不准确，请使用GetElementByName(string name,string prefix)方法")]
        public Element GetElementByName(string name)
        {
            // Falls back to the prefix of the current element file, so an element declared under
            // another namespace prefix is not found.
            return GetElementByName(name, DTS.Current.ElementFile.NamespacePrefix);
        }

        public Element GetElementByName(string name, string prefix)
        {
            Element e= null;
            // DictNode keys are "prefix:name", e.g. prefix "cas" and name "Cash" look up
            // "cas:Cash"; a miss returns null.
            DictNode.TryGetValue(string.Format("{0}:{1}", prefix, name),out e);
            return e;
        }

        public Element GetElementByKey(string key)
        {
            Element e = null;
            DictNode.TryGetValue(key, out e);
            return e;
        }

        public Element Create(string id, string name, XBRLFile file)
        {
            // An empty or null id skips the uniqueness check and leaves the element out of the ID
            // index.
            if (string.IsNullOrEmpty(id))
            {
            }
            else if (DictNode.Values.Count(t => t.ID == id) > 0)
                throw new XBRLServerException("id重复！");
            Element e = Create(file, name);
            if (!string.IsNullOrEmpty(id))
            {
                e.ID = id;
                DictElementByID.Add(id, e);
            }
            // Records the id in the shared SubstitutionGroup list; a repeated id is not added
            // twice.
            if (!SubstitutionGroup.SubstitutionItemList.Contains(id))
                SubstitutionGroup.SubstitutionItemList.Add(id);
            return e;
        }
        public Element Create(string id, string name, string substitutionGroup, XBRLFile file, int count)
        {
            int step = 1;
            // Walks forward from count until both id and name are free. Replace swaps every
            // occurrence of the old number. With count 3, "item_3"/"Item3" first becomes
            // "item_4"/"Item4". If that is taken, step 2 turns the 4s into 5s.
            while (DictNode.Values.Count(t => t.ID == id || t.Name == name) > 0)
            {
                string newId = id.Replace((count + step - 1).ToString(), (count + step).ToString());
                string newName = name.Replace((count + step - 1).ToString(), (count + step).ToString());
                // If a string that is still taken does not contain the number being replaced,
                // renaming cannot change it. Throwing here stops an endless loop.
                if ((newId == id && DictNode.Values.Any(t => t.ID == id)) || (newName == name && DictNode.Values.Any(t => t.Name == name)))
                    throw new XBRLServerException("id或名称重复！");
                id = newId;
                name = newName;
                step++;
            }

            // The three-argument Create checks the id again and registers it.
            Element e = Create(id, name, file);

            // Without a group, only Abstract and Nillable are set; Type and the rest stay as the
            // base Create left them.
            if (string.IsNullOrEmpty(substitutionGroup))
            {
                e.Abstract = "false";
                e.Nillable = "false";
            }
            else
            {
                switch (substitutionGroup)
                {
                    case "xbrli:item":
                        e.SubstitutionGroup = "xbrli:item";
                        e.Type = "xbrli:monetaryItemType";
                        e.PeriodType = "instant";
                        e.Abstract = "false";
                        e.Nillable = "true";
                        // Only this overload gives new item elements a debit balance; the overload
                        // below leaves Balance unset for "xbrli:item".
                        e.Balance = "debit";
                        break;
                    case "xbrli:tuple":
                        e.SubstitutionGroup = "xbrli:tuple";
                        e.Abstract = "false";
                        e.Nillable = "false";
                        break;
                    case "xbrldt:hypercubeItem":
                        e.Type = "xbrli:monetaryItemType";
                        e.SubstitutionGroup = "xbrldt:hypercubeItem";
                        e.PeriodType = "duration";
                        e.Abstract = "true";
                        e.Nillable = "true";
                        break;
                    case "link:part":
                        e.SubstitutionGroup = "link:part";
                        e.Abstract = "false";
                        e.Nillable = "false";
                        break;
                    case "xbrldt:dimensionItem":
                        e.Type = "xbrli:stringItemType";
                        e.SubstitutionGroup = "xbrldt:dimensionItem";
                        e.PeriodType = "duration";
                        e.Abstract = "true";
                        e.Nillable = "true";
                        break;
                    // An unknown group sets only Type, and SubstitutionGroup itself is not stored.
                    default:
                        e.Type = "xbrli:monetaryItemType";
                        break;
                }
            }
            return e;
        }

        public Element Create(string id, string name, string substitutionGroup, XBRLFile file)
        {
            Element e = Create(id, name, file);

            // A null group falls to default. "nonnum:domainItemType" is a type, not a group: it is
            // stored under the "xbrli:item" group with a duration period.
            switch (substitutionGroup)
            {
                case "xbrli:item":
                    e.SubstitutionGroup = "xbrli:item";
                    e.Type = "xbrli:monetaryItemType";
                    e.PeriodType = "instant";
                    e.Abstract = "false";
                    e.Nillable = "true";
                    break;
                case "xbrli:tuple":
                    e.SubstitutionGroup = "xbrli:tuple";
                    e.Abstract = "false";
                    e.Nillable = "false";
                    break;
                case "xbrldt:hypercubeItem":
                    e.Type = "xbrli:monetaryItemType";
                    e.SubstitutionGroup = "xbrldt:hypercubeItem";
                    e.PeriodType = "duration";
                    e.Abstract = "true";
                    e.Nillable = "true";
                    break;
                case "xbrldt:dimensionItem":
                    e.Type = "xbrli:stringItemType";
                    e.SubstitutionGroup = "xbrldt:dimensionItem";
                    e.PeriodType = "duration";
                    e.Abstract = "true";
                    e.Nillable = "true";
                    break;
                case "link:part":
                    e.SubstitutionGroup = "link:part";
                    e.Abstract = "false";
                    e.Nillable = "false";
                    break;
                case "nonnum:domainItemType":
                    e.SubstitutionGroup = "xbrli:item";
                    e.Type = "nonnum:domainItemType";
                    e.PeriodType = "duration";
                    e.Abstract = "false";
                    e.Nillable = "true";
                    break;
                default:
                    e.Type = "xbrli:monetaryItemType";
                    break;
            }
            if (!SubstitutionGroup.SubstitutionItemList.Contains(id))
                SubstitutionGroup.SubstitutionItemList.Add(id);
            return e;
        }

        /// <summary>
        /// Takes every attribute as given, with no defaults.
        /// </summary>
        public Element Create(string id, string name, string type, string substitutionGroup, string periodType, string balance, string Abstract, string nillable, XBRLFile file)
        {
            Element e = Create(id, name, file);
            e.Type = type;
            e.SubstitutionGroup = substitutionGroup;
            e.PeriodType = periodType;
            e.Balance = balance;
            e.Abstract = Abstract;
            e.Nillable = nillable;
            // Unlike the other overloads, this one records the qualified "prefix:name" in the
            // substitution list, not the id.
            if (!SubstitutionGroup.SubstitutionItemList.Contains(file.NamespacePrefix + ":" + name))
                SubstitutionGroup.SubstitutionItemList.Add(file.NamespacePrefix + ":" + name);

            return e;
        }

        public void Remove(Element node)
        {
            base.Remove(node);
            // Keeps DictElementByID in step with the node collection; elements without an ID were
            // never indexed.
            if (node.ID != null)
                DictElementByID.Remove(node.ID);
        }

        public bool EditName(Element el, string name)
        {
            // Checks the new key under the element's own file prefix. Renaming to the current name
            // also returns false, because that key already exists.
            if (DictNode.ContainsKey(string.Format("{0}:{1}", el.XBRLFile.NamespacePrefix, name)))
                return false;
            // Leaves re-keying DictNode to the base UpdateKey.
            UpdateKey(el, name);
            return true;
        }

        public bool EditID(Element el, string id)
        {
            // Tree items and labels point at elements by ID, so the ID cannot change while they
            // would be left pointing at the old one.
            if (el.ID != null && HasReferenceLinkBase(el.ID))
                return false;
            // Rejects an ID already in use, including the element's own current ID.
            if (DictElementByID.ContainsKey(id))
                return false;
            // The old key is dropped before the new one is added, so the index never holds the
            // element twice.
            if (el.ID != null)
                DictElementByID.Remove(el.ID);
            el.ID = id;
            DictElementByID.Add(el.ID, el);
            return true;
        }

        public bool HasReferenceLinkBase(string elementID)
        {
            // Definition, presentation and calculation link lists are each searched for a tree
            // item carrying this ID. The first match returns true.
            foreach (LinkRefItem lr in DTS.Current.DefinitionList)
            {
                foreach (TreeItem item in lr.ItemList)
                {
                    if (item.ID == elementID)
                        return true;
                }
            }

            foreach (LinkRefItem lr in DTS.Current.PresentationList)
            {
                foreach (TreeItem item in lr.ItemList)
                {
                    if (item.ID == elementID)
                        return true;
                }
            }
            foreach (LinkRefItem lr in DTS.Current.CalculationList)
            {
                foreach (TreeItem item in lr.ItemList)
                {
                    if (item.ID == elementID)
                        return true;
                }
            }
            // A label entry counts only if at least one of its label locators holds an item. An
            // entry whose files or locators are all empty does not block the edit.
            if (DTS.Current.DictLabel.ContainsKey(elementID))
            {
                LabelExLinkRole lr = DTS.Current.DictLabel[elementID];
                if (lr.DictLabelFiles.Count > 0)
                {
                    foreach (var labelFile in lr.DictLabelFiles)
                    {
                        var dictLloc = labelFile.Value.DictLabelLocs;
                        if (dictLloc.Count > 0)
                        {
                            foreach (var loc in dictLloc)
                            {
                                if (loc.Value.Items.Count > 0)
                                {
                                    return true;
                                     
                                }
                            }
                        }
                    }
                }
            }
            return false;
            
        }





    }
}
