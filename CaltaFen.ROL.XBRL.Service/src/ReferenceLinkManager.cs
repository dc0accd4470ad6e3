/*
 * Keeps an in-memory index of XBRL reference linkbases and edits their XML to match. On
 * construction it reads every reference-type file in DTS.Current.FileManager. For each
 * link:referenceLink that has an xlink:role, it pairs the loc, reference and referenceArc children
 * into ReferenceItem objects. Two shared maps hold the result: DictRefLinks (element ID, then
 * role, then file name, to the ReferenctLoc whose Items hold the references) and LinkRoleItems
 * (role, then element ID, to a count of references). The public create, remove and role-change
 * methods update the XML nodes and both maps together, so a change to one must be mirrored in the
 * other. CreateReferenceItem needs a loc whose element resolves, such as one returned by
 * CreateReferenceLoc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// The constructor is internal, so instances are only built inside this assembly. Both maps are
    /// filled once at construction and then kept in step by the public methods.
    /// </summary>
    public class ReferenceLinkManager
    {
        // Key:elementID, value:role
        // 每一个ref文件类型
        internal Dictionary<string, Dictionary<string, ReferenceFile>> DictRefLinks;

        //存储link:referenceLink's role 及对应的Element节点的数量
        // 同一个文件里面的每不同的role，看做成一个类别
        public Dictionary<string, Dictionary<string, int>> LinkRoleItems
        {
            // A count goes up when an arc ties a reference to a loc during loading or when
            // CreateReferenceItem adds one, and goes down in RemoveReferenceItem. An element's
            // entry is dropped at zero. An empty inner map lets RemoveLinkRole delete that role's
            // links.
            get;
            private set;
        }

        /// <summary>
        /// These fallbacks are used by GetLinkedKey only when it gets other than two extra values.
        /// Every call in this class passes both a role and a file name.
        /// </summary>
        private const string DefaultRole = "http://www.xbrl.org/2003/role/reference";
        private const string DefaultFileName = "default-reference.xml";

        public HashSet<string> PartNamespaceCache = new HashSet<string>();
        //只供连接使用
        internal ReferenceLinkManager()
        {
            // LinkRoleItems must exist before AnalyseData runs, because AnalyseData reads and
            // fills it while it builds DictRefLinks.
            if (LinkRoleItems == null)
            {
                LinkRoleItems = new Dictionary<string, Dictionary<string, int>>();
            }
            LinkRoleItems.Clear();
            // Only files whose Type is LinkType.Reference are scanned; other linkbases in the DTS
            // play no part in this index.
            DictRefLinks = AnalyseData(from t in DTS.Current.FileManager.DictFile.Values where t.Type == LinkType.Reference select t);
        }

        #region 以下为方法的实现部分
        /// <summary>
        /// Builds the element, role and file index for the given files, and as a side effect adds
        /// per-role counts into LinkRoleItems. Link elements without a non-empty xlink:role are
        /// skipped. An exception ends the scan, and the map built so far is returned to the caller.
        /// </summary>
        private Dictionary<string, Dictionary<string, ReferenceFile>> AnalyseData(IEnumerable<XBRLFile> xbrlFiles)
        {
            Dictionary<string, Dictionary<string, ReferenceFile>> dictRefLinks = new Dictionary<string, Dictionary<string, ReferenceFile>>();
            try
            {
                if (xbrlFiles.Count() > 0)
                {
                    foreach (XBRLFile item in xbrlFiles)
                    {
                        XmlDataDocument document = item.Document;
                        foreach (XmlNode node in document.GetElementsByTagName("link:referenceLink"))
                        {
                            XmlAttribute roleLink = node.Attributes["xlink:role"];
                            if (roleLink != null && !string.IsNullOrEmpty(roleLink.Value))
                            {
                                Dictionary<string, int> dictElementCount = null;
                                // These are fresh scratch maps for each link: dictItem groups
                                // reference resources by label, and dictLabelRef maps loc labels
                                // to element IDs. Neither outlives this link.
                                Dictionary<string, List<ReferenceItem>> dictItem = new Dictionary<string, List<ReferenceItem>>();
                                Dictionary<string, List<string>> dictLabelRef = new Dictionary<string, List<string>>();

                                // Links that share a role, in the same or other files, add to one
                                // shared count map, so a role's counts are summed across files.
                                if (LinkRoleItems.TryGetValue(roleLink.Value, out dictElementCount))
                                {
                                    InitReferenceDict(item, node, dictLabelRef, dictItem, dictElementCount, dictRefLinks);
                                }
                                else
                                {
                                    dictElementCount = new Dictionary<string, int>();
                                    InitReferenceDict(item, node, dictLabelRef, dictItem, dictElementCount, dictRefLinks);
                                    LinkRoleItems.Add(roleLink.Value, dictElementCount);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            return dictRefLinks;
        }

        /// <summary>
        /// Walks the link's children in document order. A loc registers itself under element, role
        /// and file, and reference nodes are grouped by their xlink:label. An arc then looks up the
        /// references named by its To value and attaches each to the loc whose label matches the
        /// reference's From value, raising that element's count. Both scratch maps are cleared at
        /// every loc, so a reference or arc is only matched against the loc most recently seen
        /// before it.
        /// </summary>
        private void InitReferenceDict(XBRLFile xbrlFile, XmlNode xmlNode, Dictionary<string, List<string>> dictLabelRef, Dictionary<string, List<ReferenceItem>> dictItem, Dictionary<string, int> dictElementCount, Dictionary<string, Dictionary<string, ReferenceFile>> dictRefLinks)
        {
            string fileName = xbrlFile.FileName;
            foreach (XmlNode item in xmlNode.ChildNodes)
            {
                if (item.Name.Equals("link:loc"))
                {
                    dictLabelRef.Clear();
                    dictItem.Clear();
                    string roleLink = xmlNode.Attributes["xlink:role"].Value;
                    ReferenctLoc refLoc = new ReferenctLoc() { RefNode = item };
                    // The loc is kept only if its href has a part after '#' that names a known
                    // element. ReferenctLoc.ID splits on '#', so 'schema.xsd#Cash' resolves
                    // through the ID 'Cash'.
                    if ((NodeBase.GetAttributes(item, "xlink:href") ?? string.Empty).Contains("#") && refLoc.Element != null && !string.IsNullOrEmpty(refLoc.Element.ID))
                    {
                        string elementID = refLoc.Element.ID;
                        Dictionary<string, ReferenceFile> use;
                        if (dictRefLinks.TryGetValue(elementID, out use))
                        {
                            //如果存在locId，表明已经存在
                            ReferenceFile rFile;
                            // Only the first loc for each element, role and file is stored. A
                            // later loc in the same file still maps its label in dictLabelRef, so
                            // its arcs attach to that first stored loc.
                            if (use.TryGetValue(roleLink, out rFile))
                            {
                                if (!rFile.DictRefLoc.ContainsKey(fileName))
                                {
                                    rFile.DictRefLoc.Add(fileName, refLoc);
                                }
                            }
                            else
                            {
                                rFile = new ReferenceFile();
                                rFile.DictRefLoc.Add(fileName, refLoc);
                                use.Add(roleLink, rFile);
                            }
                        }
                        else
                        {
                            use = new Dictionary<string, ReferenceFile>();
                            ReferenceFile rFile = new ReferenceFile();
                            rFile.DictRefLoc.Add(fileName, refLoc);
                            use.Add(roleLink, rFile);
                            dictRefLinks.Add(elementID, use);
                        }

                        List<string> lstRef;
                        // Several locs may share a label, so each label maps to a list of element
                        // IDs, and one arc can fan out to all of them.
                        if (dictLabelRef.TryGetValue(refLoc.LableName, out lstRef))
                        {
                            lstRef.Add(refLoc.Element.ID);
                        }
                        else
                        {
                            lstRef = new List<string>();
                            lstRef.Add(refLoc.Element.ID);
                            dictLabelRef.Add(refLoc.LableName, lstRef);
                        }
                    }


                }

                // Reference resources are kept under their xlink:label. Several with the same
                // label are all kept, so an arc to that label links every one of them.
                if (item.Name.Equals("link:reference") && item.Attributes["xlink:label"] != null)
                {
                    string label = item.Attributes["xlink:label"].Value;
                    List<ReferenceItem> items = null;
                    if (!dictItem.TryGetValue(label, out items))
                    {
                        ReferenceItem rLabel = new ReferenceItem() { LabelNode = item, XBRLFile = xbrlFile };
                        rLabel.XmlLinkNode = xmlNode;
                        items = new List<ReferenceItem>();
                        items.Add(rLabel);
                        dictItem.Add(label, items);
                    }
                    else
                    {
                        ReferenceItem rLabel = new ReferenceItem() { LabelNode = item, XBRLFile = xbrlFile };
                        rLabel.XmlLinkNode = xmlNode;
                        items.Add(rLabel);
                    }
                }

                if (item.Name.Equals("link:referenceArc"))
                {
                    // rItem is only used to read the arc's To value. The items actually updated
                    // are the ones already grouped under that label.
                    ReferenceItem rItem = new ReferenceItem() { LabelArcNode = item, XBRLFile = xbrlFile };
                    List<ReferenceItem> items = null;
                    if (dictItem.TryGetValue(rItem.To, out items))
                    {
                        for (int k = 0; k < items.Count; k++)
                        {
                            ReferenceItem rLabel = items[k];
                            rLabel.LabelArcNode = item;
                            List<string> lstRef = null;
                            if (dictLabelRef.TryGetValue(rLabel.From, out lstRef))
                            {
                                Dictionary<string, ReferenceFile> reFiles = null;
                                for (int i = 0; i < lstRef.Count; i++)
                                {
                                    if (dictRefLinks.TryGetValue(lstRef[i], out reFiles))
                                    {
                                        ReferenceFile rFile = null;
                                        // The item's XlinkRole picks the role entry and the
                                        // current file name picks the loc, so a reference is only
                                        // attached to a loc stored from this same file.
                                        if (reFiles.TryGetValue(rLabel.XlinkRole, out rFile))
                                        {
                                            ReferenctLoc referenctLoc = null;
                                            if (rFile.DictRefLoc.TryGetValue(xbrlFile.FileName, out referenctLoc))
                                            {
                                                // The key combines LocId, LocRole and file name. If
                                                // the loc already holds that key, the item is
                                                // skipped and the element's count is not raised, so
                                                // a repeated reference is not counted twice.
                                                ReferenceItemKey key = GetLinkedKey(rLabel.LocId, rLabel.LocRole, rLabel.XBRLFile.FileName);
                                                if (!referenctLoc.Items.ContainsKey(key))
                                                {
                                                    rLabel.RefLoc = referenctLoc;
                                                    referenctLoc.Items.Add(key, rLabel);
                                                    if (rLabel.RefLoc.Element != null &&
                                                        !string.IsNullOrEmpty(rLabel.RefLoc.Element.ID))
                                                    {
                                                        string elementID = rLabel.RefLoc.Element.ID;
                                                        // Counts start at 1 for an element's first attached
                                                        // reference. For example, two arcs from the same loc
                                                        // to different resources leave the element at 2
                                                        // under this role.
                                                        if (dictElementCount.ContainsKey(elementID))
                                                        {
                                                            dictElementCount[elementID] = dictElementCount[elementID] + 1;
                                                        }
                                                        else
                                                        {
                                                            dictElementCount.Add(elementID, 1);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the key that identifies a reference inside a loc's Items. Extra values are read
        /// by position as role, then file name, and missing ones fall back to the defaults. With
        /// more than two, both fall back. Example: ("reference_Cash", role, "a.xml") gives
        /// (reference_Cash, role, a.xml), while ("reference_Cash", role) gives (reference_Cash,
        /// role, default-reference.xml).
        /// </summary>
        private ReferenceItemKey GetLinkedKey(string locId, params string[] args)
        {
            ReferenceItemKey key = null;
            switch (args.Length)
            {
                case 0:
                    key = new ReferenceItemKey(locId, DefaultRole, DefaultFileName);
                    break;
                case 1:
                    key = new ReferenceItemKey(locId, args[0], DefaultFileName);
                    break;
                case 2:
                    key = new ReferenceItemKey(locId, args[0], args[1]);
                    break;
                default:
                    key = new ReferenceItemKey(locId, DefaultRole, DefaultFileName);
                    break;
            }

            return key;
        }

        #endregion

        /// <summary>
        /// 创建一个标准引用连接对象
        /// </summary>
        /// <param name="refLoc"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public ReferenceItem CreateReferenceItem(ReferenctLoc refLoc, string value, string refRole, XBRLFile refXbrlFile)
        {
            // Passing an empty locId and refLabel makes the full overload generate both IDs from
            // the loc's label.
            return CreateReferenceItem(refLoc, string.Empty, string.Empty, value, refRole, refXbrlFile);
        }

        /// <summary>
        /// Creates a new reference resource and arc in the loc's own document, registers the item
        /// in the loc, in DictRefLinks and in LinkRoleItems, and returns it. It returns null when
        /// the loc or its element cannot be resolved.
        /// </summary>
        public ReferenceItem CreateReferenceItem(ReferenctLoc refLoc, string locId, string refLabel, string value, string refRole, XBRLFile refXbrlFile)
        {
            if (refLoc == null || refLoc.Element == null || string.IsNullOrEmpty(refLoc.Element.ID))
            {
                return null;
            }


            string elementID = refLoc.Element.ID;
            // Existing items for this element in this file, across all roles, are gathered so the
            // new IDs avoid every LocId already used there.
            Dictionary<ReferenceItemKey, ReferenceItem> dictItems = GetLabelItems(elementID, refXbrlFile);

            int index = 0;
            string labelName = refLoc.LableName;
            string labelID = GetRefID(labelName, index);
            string labelIDChanged = labelID;

            // labelID becomes the resource's LocId and To value. labelIDChanged is derived the
            // same way from refLabel and becomes its LocLable. With an empty locId, a loc label
            // 'Cash' and existing LocIds 'reference_Cash' and 'reference_Cash_1', labelID comes
            // out as 'reference_Cash_2'.
            labelID = GetDefaultLabelInfo(labelName, index, labelID, locId, dictItems);
            index = 0;
            labelIDChanged = GetDefaultLabelInfo(labelName, index, labelIDChanged, refLabel, dictItems);


            ReferenceItem lab = new ReferenceItem();
            ReferenceItemKey refKey = GetLinkedKey(labelID, refRole, refXbrlFile.FileName);
            // Dictionary.Add throws if this key is already present. The key uses the same three
            // values that RemoveReferenceItem later rebuilds from LocId, LocRole and file name.
            refLoc.Items.Add(refKey, lab);

            lab.RefLoc = refLoc;
            lab.XBRLFile = refXbrlFile;
            // The new nodes are made in the loc's document with the XBRL 2003 linkbase namespace.
            // The link element is the loc's parent, so the resource and arc go into the same
            // referenceLink as the loc.
            lab.LabelArcNode = refLoc.RefNode.OwnerDocument.CreateElement("link:referenceArc", "http://www.xbrl.org/2003/linkbase");
            lab.LabelNode = refLoc.RefNode.OwnerDocument.CreateElement("link:reference", "http://www.xbrl.org/2003/linkbase");
            lab.XmlLinkNode = refLoc.RefNode.ParentNode;

            // From is the loc's label and To is the resource ID, so the arc links this loc to this
            // resource.
            lab.From = refLoc.LableName;
            lab.To = labelID;
            lab.LabelType = "resource";
            lab.LabelArcType = "arc";
            lab.LocRole = refRole;
            lab.LocId = labelID;
            lab.LocLable = labelIDChanged;
            lab.LocTitle = string.Format("reference_{0}", labelName);
            lab.ArcTitle = string.Format("reference:{0} to {1}", lab.From, lab.To);
            lab.ArcRole = "http://www.xbrl.org/2003/arcrole/concept-reference";

            // The resource is appended before its arc, matching the resource-then-arc order
            // InitReferenceDict relies on when it pairs them.
            refLoc.RefNode.ParentNode.AppendChild(lab.LabelNode);
            refLoc.RefNode.ParentNode.AppendChild(lab.LabelArcNode);


            // refLoc.Items already holds the item, so when DictRefLinks points at this same loc,
            // the ContainsKey check there skips a second insert.
            AddElementToDict(lab, refLoc, value, refRole);
            Dictionary<string, int> dict = null;
            // Keeps LinkRoleItems in step: the element's count under the item's role rises by one,
            // and a role not seen before gets its own map starting at 1.
            if (LinkRoleItems.TryGetValue(lab.XlinkRole, out dict))
            {
                if (dict.ContainsKey(elementID))
                {
                    dict[elementID] = dict[elementID] + 1;
                }
                else
                {
                    dict.Add(elementID, 1);
                }
            }
            else
            {
                dict = new Dictionary<string, int>();
                dict.Add(elementID, 1);
                LinkRoleItems.Add(lab.XlinkRole, dict);
            }

            return lab;
        }

        /// <summary>
        /// Picks an ID that no existing item uses as its LocId. A non-empty locId that is still
        /// free is returned as is. Otherwise GetRefID candidates are tried with a rising index, and
        /// j is reset to -1 after each clash so every item is checked again. For example, with
        /// LocIds {reference_Cash, reference_Cash_1} the tries go reference_Cash, reference_Cash_1,
        /// then reference_Cash_2, which is returned.
        /// </summary>
        private string GetDefaultLabelInfo(string labelName, int index, string labelID, string locId, Dictionary<ReferenceItemKey, ReferenceItem> Items)
        {
            bool isLocIdExists = false;
            if (!string.IsNullOrEmpty(locId))
            {
                for (int j = 0; j < Items.Count; j++)
                {
                    if (locId.Equals(Items.Values.ElementAt(j).LocId))
                    {
                        isLocIdExists = true;
                        break;
                    }
                }
            }

            if (isLocIdExists || string.IsNullOrEmpty(locId))
            {
                for (int j = 0; j < Items.Count; j++)
                {
                    if (labelID.Equals(Items.Values.ElementAt(j).LocId))
                    {
                        index++;
                        labelID = GetRefID(labelName, index);
                        j = -1;
                    }
                }
            }
            else
            {
                labelID = locId;
            }
            return labelID;
        }

        /// <summary>
        /// Records a newly created item in DictRefLinks. If the element and role already have a loc
        /// for the item's file, the item is added to that loc's Items unless the key exists. If the
        /// role or the element is missing, a new ReferenceFile is made holding the given loc, whose
        /// Items already contain the item.
        /// </summary>
        private void AddElementToDict(ReferenceItem referenceItem, ReferenctLoc referenctLoc, string value, string refRole)
        {
            Element element = referenctLoc.Element;
            if (element != null)
            {
                string elementId = element.ID;

                // This is the same key CreateReferenceItem used, built from LocId, role and file
                // name.
                ReferenceItemKey refKey = GetLinkedKey(referenceItem.LocId, refRole, referenceItem.XBRLFile.FileName);

                Dictionary<string, ReferenceFile> dict = null;

                if (DictRefLinks.TryGetValue(elementId, out dict))
                {
                    ReferenceFile rFile = null;
                    if (dict.TryGetValue(referenceItem.XlinkRole, out rFile))
                    {
                        ReferenctLoc referenLoc = null;
                        if (rFile.DictRefLoc.TryGetValue(referenceItem.XBRLFile.FileName, out referenLoc))
                        {
                            if (!referenLoc.Items.ContainsKey(refKey))
                            {
                                referenLoc.Items.Add(refKey, referenceItem);
                            }
                        }
                    }
                    else
                    {
                        rFile = new ReferenceFile();
                        rFile.DictRefLoc.Add(referenceItem.XBRLFile.FileName, referenctLoc);
                        dict.Add(referenceItem.XlinkRole, rFile);
                    }
                }
                else
                {
                    Dictionary<string, ReferenceFile> dictReferenceLoc = new Dictionary<string, ReferenceFile>();
                    ReferenceFile refFile = new ReferenceFile();
                    refFile.DictRefLoc.Add(referenceItem.XBRLFile.FileName, referenctLoc);
                    dictReferenceLoc.Add(referenceItem.XlinkRole, refFile);
                    DictRefLinks.Add(elementId, dictReferenceLoc);
                }
            }

        }

        /// <summary>
        /// 生成ReferenceID
        /// </summary>
        /// <param name="lableName">Loc的Lable名称</param>
        /// <param name="index">确保ID唯一，在Lable名称出现重复情况下，添加此Index给ID</param>
        /// <returns></returns>
        private string GetRefID(string lableName, int index)
        {
            string labelID = null;
            // Index 0 gives the plain form, so a label 'Cash' gives 'reference_Cash', while index
            // 2 gives 'reference_Cash_2'.
            if (index == 0)
            {
                labelID = string.Format("reference_{0}", lableName);
            }
            else
            {
                labelID = string.Format("reference_{0}_{1}", lableName, index);
            }
            return labelID;
        }

        /// <summary>
        /// Returns a new map that merges the Items of this element's locs in the given file, across
        /// every role. When two roles hold the same key, the first one enumerated wins. An unknown
        /// element yields an empty map, not null.
        /// </summary>
        private Dictionary<ReferenceItemKey, ReferenceItem> GetLabelItems(string key, XBRLFile xbrlFile)
        {
            string fileName = xbrlFile.FileName;
            Dictionary<ReferenceItemKey, ReferenceItem> Items = new Dictionary<ReferenceItemKey, ReferenceItem>();

            Dictionary<string, ReferenceFile> dictionary = null;
            if (DictRefLinks.TryGetValue(key, out dictionary))
            {
                foreach (var item in dictionary)
                {
                    ReferenceFile refFile = item.Value;
                    if (refFile.DictRefLoc.ContainsKey(fileName))
                    {
                        foreach (KeyValuePair<ReferenceItemKey, ReferenceItem> Item in refFile.DictRefLoc[fileName].Items)
                        {
                            if (!Items.ContainsKey(Item.Key))
                            {
                                Items.Add(Item.Key, Item.Value);
                            }
                        }
                    }
                }
            }

            return Items;
        }

        /// <summary>
        /// 创建Loc节点
        /// </summary>
        /// <param name="elementID"></param>
        /// <param name="roleLink">link:referenceLink's role</param>
        /// <param name="xbrlFile"></param>
        /// <returns></returns>
        public ReferenctLoc CreateReferenceLoc(string elementID, string elementName, XBRLFile elementFile, string roleLink, XBRLFile xbrlFile)
        {
            if (!string.IsNullOrEmpty(elementID))
            {
                Dictionary<string, ReferenceFile> dict = null;
                if (DictRefLinks.TryGetValue(elementID, out dict))
                {
                    ReferenceFile refFile = null;
                    if (dict.TryGetValue(roleLink, out refFile))
                    {
                        if (refFile.DictRefLoc.ContainsKey(xbrlFile.FileName))
                        {
                            return refFile.DictRefLoc[xbrlFile.FileName];
                        }
                    }
                }

                // This must run before the search below so that a referenceLink with this role is
                // there to append to.
                CreateReferenceLink(roleLink, xbrlFile);

                ReferenctLoc item = new ReferenctLoc();
                item.RefNode = xbrlFile.Document.CreateElement("link:loc", "http://www.xbrl.org/2003/linkbase");

                // The href is built from the element file's URL, the linkbase file's URL and the
                // element ID. ID later reads back only the part after '#'.
                item.SetID(elementFile, xbrlFile, elementID);
                item.LableName = elementName;
                item.Title = elementName;
                item.Type = "locator";

                foreach (XmlNode node in xbrlFile.Document.GetElementsByTagName("link:referenceLink"))
                {
                    if (node.Attributes["xlink:role"].Value.Equals(roleLink))
                    {
                        node.AppendChild(item.RefNode);
                        break;
                    }
                }
                return item;
            }
            return null;
        }

        /// <summary>
        /// Adds an empty extended link:referenceLink with the given role, unless the document
        /// already has one with that role. The new link is appended only under the first
        /// link:linkbase element, so a document without one gets nothing added.
        /// </summary>
        private void CreateReferenceLink(string roleLink, XBRLFile xbrlFile)
        {
            foreach (XmlNode node in xbrlFile.Document.GetElementsByTagName("link:referenceLink"))
            {
                if (node.Attributes["xlink:role"].Value.Equals(roleLink))
                {
                    return;
                }
            }

            LabelLink item = new LabelLink();
            item.LabelLinkNode = xbrlFile.Document.CreateElement("link:referenceLink", "http://www.xbrl.org/2003/linkbase");
            item.Type = "extended";
            item.Role = roleLink;

            XmlNode linkBaseNode;
            if (xbrlFile.Document.GetElementsByTagName("link:linkbase").Count > 0)
            {
                linkBaseNode = xbrlFile.Document.GetElementsByTagName("link:linkbase")[0];
                linkBaseNode.AppendChild(item.LabelLinkNode);
            }
        }

        /// <summary>
        /// Detaches an item's XML nodes and removes it from both indexes. Entries left empty are
        /// pruned at each level: the loc from the file map, the role from the element map, and the
        /// element from DictRefLinks.
        /// </summary>
        public void RemoveReferenceItem(ReferenceItem refItem)
        {
            if (refItem != null && refItem.RefLoc != null && refItem.RefLoc.Element != null && !string.IsNullOrEmpty(refItem.RefLoc.Element.ID))
            {
                var elementID = refItem.RefLoc.Element.ID;

                //if this reference doesn't have any other reference Item any more
                //it should be removed

                if (!(refItem.RefLoc.Items.Count > 1))
                {
                    // When this is the loc's last item, the loc node is removed too. It is removed
                    // through the arc's parent, so this must happen before the arc itself is
                    // detached, because the arc's ParentNode is null afterwards.
                    refItem.LabelArcNode.ParentNode.RemoveChild(refItem.RefLoc.RefNode);
                }
                refItem.LabelArcNode.ParentNode.RemoveChild(refItem.LabelArcNode);
                refItem.LabelNode.ParentNode.RemoveChild(refItem.LabelNode);
                string role = refItem.XlinkRole;

                // The element's count under this role drops by one, and the entry is removed at
                // zero, keeping LinkRoleItems in step with CreateReferenceItem and
                // InitReferenceDict.
                if (LinkRoleItems.ContainsKey(role))
                {
                    var dict = LinkRoleItems[role];
                    if (dict.ContainsKey(elementID))
                    {
                        dict[elementID] = dict[elementID] - 1;
                        if (dict[elementID] == 0)
                        {
                            dict.Remove(elementID);
                        }
                    }
                }

                // The key is rebuilt from the same LocId, LocRole and file name used when the item
                // was added, so it matches the stored key.
                ReferenceItemKey key = GetLinkedKey(refItem.LocId, refItem.LocRole, refItem.XBRLFile.FileName);
                Dictionary<string, ReferenceFile> dict1 = null;

                if (DictRefLinks.TryGetValue(elementID, out dict1))
                {
                    ReferenceFile rFile = null;

                    if (dict1.TryGetValue(refItem.XlinkRole, out rFile))
                    {
                        ReferenctLoc refLoc = null;

                        string fileName = refItem.XBRLFile.FileName;
                        if (rFile.DictRefLoc.TryGetValue(fileName, out refLoc))
                        {
                            if (refLoc.Items.ContainsKey(key))
                            {
                                refLoc.Items.Remove(key);
                            }
                            if (refLoc.Items.Count == 0)
                            {
                                rFile.DictRefLoc.Remove(fileName);
                            }
                        }
                    }
                    // TryGetValue leaves rFile null when the role is absent, so the role entry is
                    // only pruned when it was found and now holds no files.
                    if (rFile != null && rFile.DictRefLoc.Count == 0)
                    {
                        dict1.Remove(refItem.XlinkRole);
                    }

                    if (dict1.Count == 0)
                    {
                        DictRefLinks.Remove(elementID);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every referenceLink with the given role from all reference files, but only once
        /// no element is still counted under that role. It returns false while counts remain and
        /// true otherwise. A role missing from LinkRoleItems also returns true, without touching
        /// any XML.
        /// </summary>
        public bool RemoveLinkRole(string elementID, string roleLink)
        {
            if (LinkRoleItems != null && LinkRoleItems.ContainsKey(roleLink))
            {
                Dictionary<string, int> dict = LinkRoleItems[roleLink];
                if (dict.Count > 0)
                {
                    return false;
                }

                //存储添加的文件
                var addFiles = from t in DTS.Current.FileManager.DictFile.Values where t.Type == LinkType.Reference select t;
                foreach (XBRLFile file in addFiles)
                {
                    XmlDataDocument document = file.Document;
                    if (document != null)
                    {
                        if (document.GetElementsByTagName("link:referenceLink").Count > 0)
                        {
                            XmlNodeList list = document.GetElementsByTagName("link:referenceLink");

                            // GetElementsByTagName returns a live list that shrinks as nodes are
                            // removed, so it is walked from the end to keep the remaining indexes
                            // valid.
                            for (int i = list.Count - 1; i >= 0; i--)
                            {
                                XmlNode xmlNode = list[i];
                                if (xmlNode.Attributes != null && xmlNode.Attributes["xlink:role"] != null)
                                {
                                    string role = xmlNode.Attributes["xlink:role"].Value;
                                    if (role.Equals(roleLink))
                                    {
                                        if (xmlNode.ParentNode != null)
                                        {
                                            xmlNode.ParentNode.RemoveChild(xmlNode);

                                        }
                                    }
                                }
                            }

                        }
                    }
                    // Removing a key that is already gone does nothing, so repeating this for each
                    // file is harmless.
                    LinkRoleItems.Remove(roleLink);
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Renames a role in the in-memory index: each element's ReferenceFile moves from roleLink
        /// to currentRoleLink, and its items take the new role. When roleLink has counts, only the
        /// elements counted under it are visited and the counts move with them. Otherwise every
        /// element in DictRefLinks is checked.
        /// </summary>
        public void ChangeLinkRole(string roleLink, string currentRoleLink)
        {
            if (LinkRoleItems.ContainsKey(roleLink))
            {
                var dict = LinkRoleItems[roleLink];
                for (int i = 0; i < dict.Count; i++)
                {
                    string key = dict.Keys.ElementAt(i);
                    if (DictRefLinks.ContainsKey(key))
                    {
                        var refFiles = DictRefLinks[key];
                        ChangeRoleFromRefFiles(roleLink, refFiles, currentRoleLink);
                    }
                }
                Dictionary<string, int> target = null;
                // If the target role already has its own count map, the counts are summed into it:
                // old {A:2} into target {A:1, B:3} gives {A:3, B:3}. Otherwise the old map object
                // is reused for the new role. When both names are equal, target is the same map
                // and is simply stored back.
                if (LinkRoleItems.TryGetValue(currentRoleLink, out target) && target != dict)
                {
                    foreach (var pair in dict)
                    {
                        target[pair.Key] = (target.ContainsKey(pair.Key) ? target[pair.Key] : 0) + pair.Value;
                    }
                }
                else
                {
                    LinkRoleItems[currentRoleLink] = dict;
                }
                if (!roleLink.Equals(currentRoleLink))
                {
                    // The old role stays known but with no counts, which then lets RemoveLinkRole
                    // delete its links.
                    LinkRoleItems[roleLink] = new Dictionary<string, int>();
                }
            }
            else
            {
                if (DictRefLinks.Count > 0)
                {
                    for (int i = DictRefLinks.Count - 1; i >= 0; i--)
                    {
                        var refLinknFiles = DictRefLinks.Values.ElementAt(i);
                        ChangeRoleFromRefFiles(roleLink, refLinknFiles, currentRoleLink);
                    }
                }
            }
        }

        /// <summary>
        /// Moves one element's ReferenceFile from roleLink to currentRoleLink. Each file holding a
        /// loc, if still present in FileManager, is passed with the new role to
        /// RoleTypeManager.AddRoleRefXmlElement. The entry is then re-keyed, and every item's
        /// XlinkRole is set to the new role.
        /// </summary>
        private void ChangeRoleFromRefFiles(string roleLink, Dictionary<string, ReferenceFile> refFiles, string currentRoleLink)
        {
            if (refFiles.ContainsKey(roleLink))
            {
                var refFile = refFiles[roleLink];
                if (refFile.DictRefLoc.Count > 0)
                {
                    Dictionary<string, XBRLFile> dictFileTemp = DTS.Current.FileManager.DictFile;
                    foreach (KeyValuePair<string, ReferenctLoc> item in refFile.DictRefLoc)
                    {
                        if (dictFileTemp.ContainsKey(item.Key))
                        {
                            DTS.Current.RoleTypeManager.AddRoleRefXmlElement(dictFileTemp[item.Key], currentRoleLink);
                        }
                    }
                }
                refFiles.Remove(roleLink);
                // Add throws if currentRoleLink is already a key for this element and differs from
                // roleLink. When the two are equal, the Remove just before frees the key.
                refFiles.Add(currentRoleLink, refFile);
                if (refFile.DictRefLoc.Count > 0)
                {
                    foreach (var item in refFile.DictRefLoc)
                    {
                        foreach (var i in item.Value.Items)
                        {
                            i.Value.XlinkRole = currentRoleLink;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// For one element and role, holds the loc found in each file, keyed by file name. The
    /// constructor makes sure the map exists from the start.
    /// </summary>
    public class ReferenceFile
    {
        /// <summary>
        /// Key:fileName,Value,ReferenceLink
        /// </summary>
        public Dictionary<string, ReferenctLoc> DictRefLoc
        {
            get;
            set;
        }

        public ReferenceFile()
        {
            if (DictRefLoc == null)
            {
                DictRefLoc = new Dictionary<string, ReferenctLoc>();
            }
        }
    }

    /// <summary>
    /// Wraps a link:loc node. Its attribute properties read and write attributes of RefNode through
    /// NodeBase's GetAttributes and SetAttributes, so RefNode must be set before they are used.
    /// </summary>
    public class ReferenctLoc : NodeBase
    {
        internal XmlNode RefNode;

        public string ID
        {
            get
            {
                // Returns the text after the first '#' in xlink:href, up to any second one, so
                // 'schema.xsd#Cash' gives 'Cash'. An href without '#' makes index [1] throw, which
                // is why InitReferenceDict checks for '#' first.
                return GetAttributes(RefNode, "xlink:href").Split(new char[] { '#' })[1];
            }
            private set
            {
                // Writes the whole value as xlink:href, so it must be a full href like the one
                // SetID supplies, not the bare ID the getter returns.
                SetAttributes(RefNode, "xlink:href", value);
            }
        }

        public Element Element
        {
            // Resolved through ElementManager on every access rather than cached, so it always
            // follows the current href.
            get { return DTS.Current.ElementManager.GetElementByID(ID); }
        }

        /// <summary>
        /// Reads and writes the same xlink:label attribute as Label, but only this assembly may set
        /// it through this property.
        /// </summary>
        public string LableName
        {
            get
            {
                return GetAttributes(RefNode, "xlink:label");
            }
            internal set
            {
                SetAttributes(RefNode, "xlink:label", value);
            }
        }

        public string Type
        {
            get
            {
                return GetAttributes(RefNode, "xlink:type");
            }
            set
            {
                SetAttributes(RefNode, "xlink:type", value);
            }
        }

        public string Role
        {
            get
            {
                return GetAttributes(RefNode, "xlink:role");
            }
            set
            {
                SetAttributes(RefNode, "xlink:role", value);
            }
        }

        public string Title
        {
            get
            {
                return GetAttributes(RefNode, "xlink:title");
            }
            set
            {
                SetAttributes(RefNode, "xlink:title", value);
            }
        }

        public string Label
        {
            get
            {
                return GetAttributes(RefNode, "xlink:label");
            }
            set
            {
                SetAttributes(RefNode, "xlink:label", value);
            }
        }

        /// <summary>
        /// Holds the references attached to this loc, keyed by (LocId, role, file name) from
        /// GetLinkedKey. Whether the count is above one decides if RemoveReferenceItem keeps the
        /// loc node.
        /// </summary>
        public Dictionary<ReferenceItemKey, ReferenceItem> Items = new Dictionary<ReferenceItemKey, ReferenceItem>();

        internal ReferenctLoc()
        {

        }

        /// <summary>
        /// Builds the href with GetHref from the element file's URL, the linkbase file's URL and
        /// the element ID, and stores it as xlink:href.
        /// </summary>
        internal void SetID(XBRLFile elementFile, XBRLFile lableFile, string elementID)
        {
            ID = GetHref(elementFile.URL, lableFile.URL, elementID);
        }
    }
}
