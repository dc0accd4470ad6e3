/*
 * Keeps in-memory collections of XBRL extended links (label, reference and generic) in step with
 * the files a DTS file manager loads and saves. The generic LinkCollection subscribes to the
 * manager's load and save events in its constructor. On load it builds one item per link element
 * of its FileType, optionally merges items that share a role, initialises them and sorts them by
 * role text. On save it empties each writable file of that type, rewrites the links and adds
 * roleRef and arcroleRef entries for the roles those links use. LabelLinkCollection and
 * GenLinkCollection also rebuild a cache from locator RelativeUri to labels after each load, which
 * their label text lookups read, while GenLinkCollection replaces both handlers with its own load
 * and an empty save.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// ロール（タグ構造）が複数指定できるノードの一覧
    /// パース完了して、データ連携をかけると、元データが残らないので、
    /// キャッシュしていた、url<=>oEntity 参照しなおす
    /// </summary>
    [Serializable]
    public class LinkCollection<T> : NodeCollection<T>
        where T : IRoleLink, IMultiFileSave
    {
        /// <summary>
        /// Handed to every item created on load; its FileManager, Config, RoleTypeList and
        /// ArcroleTypeList drive both loading and saving.
        /// </summary>
        internal DTS DTS;
        public FileType LinkType { get; private set; }

        /// <summary>
        /// The handlers are subscribed here, so a collection only sees files loaded or saved after
        /// it exists. Because the handlers are virtual, the event calls a subclass override such as
        /// GenLinkCollection's instead of the base method.
        /// </summary>
        internal LinkCollection(DTS dts, FileType type)
        {
            DTS = dts;
            LinkType = type;
            DTS.FileManager.InternalFileLoaded += FileManagerFileLoaded;
            DTS.FileManager.InternalFileSaveing += FileManagerFileSaveing;
        }

        /// <summary>
        /// Receives every loaded file, not just this type, hence the filter on Type. The element
        /// name to match comes from the node-set attribute of ItemType, and NodeFactory fills each
        /// new item from its node. DTS and LinkType are set on each item before the aggregation
        /// loop below calls MasterInit or MergeData.
        /// </summary>
        protected virtual void FileManagerFileLoaded(List<XBRLFile> list)
        {
            foreach (var file in list.Where(t => t.Type == LinkType))
            {
                foreach (XmlNode node in NodeBase.GetElementsByTagName(
                    file.Document, NodeFactory.GetNodeSetAttribute(ItemType).Name))
                {
                    //ここでインスタンスを生成し、nodeの内容をクラスのフィールドにセットする
                    var item = (T)NodeFactory.CreateObject(ItemType, node, file);
                    base.Add(item);
                    item.DTS = this.DTS;
                    item.LinkType = LinkType;
                }
            }

            // Linkroleを集約する
            Dictionary<string, T> dic = new Dictionary<string, T>();

            // The loop covers the whole collection, including items from earlier loads, and runs
            // backward so RemoveAt(i) never shifts an index still to be visited. With IsMergerLink
            // on, the last item of a role becomes the master: for A1, B, A2 in that order, A2 is
            // initialised, then B, then A1 is merged into A2 and removed, leaving B and A2. With
            // it off, every item is initialised and none is removed.
            for (int i = base.Count - 1; i >= 0; i--)
            {
                var item = base[i];
                if (DTS.Config.IsMergerLink)
                {
                    if (!dic.ContainsKey(item.Role))
                    {
                        dic.Add(item.Role, item);
                        item.MasterInit();
                    }
                    else
                    {
                        //同じロールのデータが出た場合、LinkRoleを集約する
                        dic[item.Role].MergeData(item);
                        base.RemoveAt(i);
                    }
                }
                else
                {
                    item.MasterInit();
                }
                
            }
            // String.Compare here is culture-sensitive, and List.Sort is not stable, so items with
            // equal RoleText can end up in any order.
            base.Sort((a, b) =>
            {
                return String.Compare(a.RoleText, b.RoleText);
            });
        }

        /// <summary>
        /// Like the load handler, this receives files of every type and returns at once unless one
        /// matches LinkType. The work is not limited to the passed files: every writable file of
        /// LinkType in DictFile is emptied and rebuilt. The steps must run in this order: clear,
        /// write links, add references, sort.
        /// </summary>
        protected virtual void FileManagerFileSaveing(List<XBRLFile> files)
        {
            //自分のタイプ以外のデータがくる可能性があるのでチェック
            if (!files.Any(t => t.Type == LinkType)) return;

            var targetFiles = this.DTS.FileManager.DictFile.Values.Where(
                t => !t.ReadOnly && t.Type == LinkType).ToList();

            // targetFiles 対象ファイルをクリア
            foreach (var file in targetFiles)
            {
                // ToArray copies the children first, because removing nodes from the live
                // ChildNodes list while enumerating it would disturb the enumeration.
                foreach (var node in file.Document.DocumentElement.ChildNodes.Cast<XmlNode>().ToArray())
                {
                    file.Document.DocumentElement.RemoveChild(node);
                }
            }

            // An item whose own file is read-only is skipped entirely. Otherwise each role link it
            // yields is written into its own GetFile(), but only when it reports at least one
            // file. Read-only files were never cleared above, so they keep their old content.
            foreach (var t in base.ToArray())
            {
                var file = t.GetFile();
                if (file.ReadOnly) continue;

                foreach (var roleLink in t.GetMultiRoleLink())
                {
                    if (roleLink.GetFiles().Count > 0)
                    {
                        NodeFactory.WriteXmlNode(ItemType, roleLink.GetFile(), roleLink);
                    }
                }
            }

            // References are derived from what was actually written to each file, so a role no
            // longer used by any link gets no reference. Only URIs defined in RoleTypeList or
            // ArcroleTypeList are referenced, using the first match; any other URI gets no entry.
            foreach (var file in targetFiles)
            {
                HashSet<string> roleList, arcrl;
                RecursiveRole(file, out roleList, out arcrl);
                foreach (var role in roleList)
                {
                    var src = this.DTS.RoleTypeList.Where(t => t.RoleURI == role).ToArray();
                    if (src.Length > 0)
                    {
                        var rf = new RoleRef(file, src[0]);
                        NodeFactory.WriteXmlNode(typeof(RoleRef), file, rf);
                    }
                }
                foreach (var arcrole in arcrl)
                {
                    var src = this.DTS.ArcroleTypeList.Where(t => t.ArcroleURI == arcrole).ToArray();
                    if (src.Length > 0)
                    {
                        var arc = new ArcroleRef(file, src[0]);
                        NodeFactory.WriteXmlNode(typeof(ArcroleRef), file, arc);
                    }
                }
                //要素を並び替え
                NodeBase.Sort(file.Document.DocumentElement, new[] { "link:roleRef", "link:arcroleRef" });
            }
        }

        /// <summary>
        /// Collects the distinct role and arcrole values used anywhere in the file's document into
        /// two new sets; the two RecursiveRoleSub overloads are told apart by the extra bool
        /// parameter.
        /// </summary>
        private void RecursiveRole(XBRLFile file, out HashSet<string> roleList, out HashSet<string> arcRoleList)
        {
            roleList = new HashSet<string>();
            arcRoleList = new HashSet<string>();
            RecursiveRoleSub(file.Document.ChildNodes, ref roleList, file.Type == FileType.Presentation);
            RecursiveRoleSub(file.Document.ChildNodes, ref arcRoleList);
        }

        /// <summary>
        /// Walks elements depth-first, reading role in the W3C XLink namespace and falling back to
        /// the XBRL 2003 XLink namespace. The standard link role is excluded, so no roleRef is
        /// written for it. Every element's children are visited whether or not that element had a
        /// role.
        /// </summary>
        private void RecursiveRoleSub(XmlNodeList childNodes, ref HashSet<string> roleList, bool isPrefLink)
        {
            foreach (XmlNode node in childNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    if (node.Attributes != null)
                    {
                        var roleAttr = node.Attributes["role", "http://www.w3.org/1999/xlink"];
                        if (roleAttr == null)
                            roleAttr = node.Attributes["role", "http://www.xbrl.org/2003/XLink"];

                        if (roleAttr != null && roleAttr.Value != "http://www.xbrl.org/2003/role/link" && !roleList.Contains(roleAttr.Value))
                        {
                            roleList.Add(roleAttr.Value);
                        }
                    }
                    RecursiveRoleSub(node.ChildNodes, ref roleList, isPrefLink);
                }
            }
        }
        /// <summary>
        /// Uses the same namespace fallback for arcrole, but an element that carries an arcrole
        /// ends its branch, so its children are not searched. Only elements without an arcrole are
        /// descended into.
        /// </summary>
        private void RecursiveRoleSub(XmlNodeList childNodes, ref HashSet<string> arcRoleList)
        {
            foreach (XmlNode node in childNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    if (node.Attributes != null)
                    {
                        var roleAttr = node.Attributes["arcrole", "http://www.w3.org/1999/xlink"];
                        if (roleAttr == null)
                            roleAttr = node.Attributes["arcrole", "http://www.xbrl.org/2003/XLink"];

                        if (roleAttr != null)
                        {
                            if (arcRoleList.Contains(roleAttr.Value)) continue;
                            arcRoleList.Add(roleAttr.Value);
                            continue;
                        }

                    }
                    RecursiveRoleSub(node.ChildNodes, ref arcRoleList);
                }
            }
        }
        
    }

    /// <summary>
    /// Label links, plus the uriDict cache from locator RelativeUri to the labels reached through
    /// that locator's arcs.
    /// </summary>
    [Serializable]
    public class LabelLinkCollection : LinkCollection<LabelLink>
    {
        //label.Laelを使用して、xsデータ分割の時、RelativeUriを指定してラベルを取得するように変更
        private Dictionary<string, List<Label>> uriDict;

        internal LabelLinkCollection(DTS dts)
            : base(dts, FileType.Label)
        {
        }

        /// <summary>
        /// The base load, merge and sort run first, so the cache is built from the final set of
        /// links.
        /// </summary>
        protected override void FileManagerFileLoaded(List<XBRLFile> list)
        {
            base.FileManagerFileLoaded(list);
            this.UpdateDict();
        }

        /// <summary>
        /// Rebuilds the cache from scratch. For each link the resources are grouped by their xlink
        /// label, then each locator's arcs add the group named by arc.To to the list for that
        /// locator's RelativeUri. Lists are shared across links, so a URI with locators in two
        /// label links collects the labels of both. A locator with no matching arc still gets an
        /// empty entry. Unlike GetLabelByRelativeUri, arcs are not checked against arc.From here.
        /// </summary>
        public void UpdateDict()
        {
            this.uriDict = new Dictionary<string, List<Label>>();
            foreach (var labelLink in this)
            {
                var tmpDic = labelLink.ResourceList
                    .GroupBy(t => t.Label)
                    .ToDictionary(t => t.Key, k => k.Select(v => v).ToList());

                foreach (var loc in labelLink.LocList)
                {
                    List<Label> labels = null;
                    string uri = loc.RelativeUri;
                    if (uriDict.ContainsKey(uri))
                    {
                        labels = uriDict[uri];
                    }
                    else
                    {
                        labels = new List<Label>();
                        uriDict.Add(uri, labels);
                    }
                    foreach (var arc in loc.GetArc())
                    {
                        List<Label> tmp;
                        if (tmpDic.TryGetValue(arc.To, out tmp))
                        {
                            labels.AddRange(tmp);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Recomputes the cache entry for one URI by a linear scan of every link, replacing any old
        /// entry and storing an empty list when nothing matches. uriDict must already exist, which
        /// it does only after UpdateDict has run.
        /// </summary>
        public void UpdateDictItem(string relativeUri)
        {
            if (this.uriDict.ContainsKey(relativeUri))
            {
                this.uriDict.Remove(relativeUri);
            }

            var list = new List<Label>();

            foreach (var labelLink in this)
            {
                foreach (var loc in labelLink.LocList)
                {
                    if (loc.RelativeUri != relativeUri) continue;

                    foreach (var arc in loc.GetArc())
                    {
                        list.AddRange(labelLink.ResourceList.Where(t => t.Label == arc.To));
                    }
                }
            }

            this.uriDict.Add(relativeUri, list);
        }
        /// <summary>
        /// Reads the links directly instead of the cache, and keeps only arcs whose From equals the
        /// locator's own label. Every link gets a key, with an empty list when it has no locator
        /// for the URI.
        /// </summary>
        public Dictionary<LabelLink, List<Label>> GetLabelByRelativeUri(string relativeUri)
        {
            var dic = new Dictionary<LabelLink, List<Label>>();

            foreach (var link in this)
            {
                var list = new List<Label>();
                foreach (var loc in link.LocList)
                {
                    if (loc.RelativeUri != relativeUri) continue;
                    foreach (var arc in loc.GetArc())
                    {
                        if (loc.Label.Equals(arc.From))
                        {
                            list.AddRange(link.ResourceList.Where(t => t.Label == arc.To));
                        }
                    }
                }
                dic.Add(link, list);
            }

            return dic;
        }
        
        /// <summary>
        /// Ties a found label to the locator and arc that reached it; GetLabelByRelativeUriEx sets
        /// Res and Label to the same resource object.
        /// </summary>
        [Serializable]
        public class LabelWrapper
        {
            public Loc Loc;
            public Arc Arc;
            public Resource Res;
            public Label Label;
        }

        /// <summary>
        /// Matches exactly as GetLabelByRelativeUri does, but each hit is returned together with
        /// its locator and arc.
        /// </summary>
        public Dictionary<LabelLink, List<LabelWrapper>> GetLabelByRelativeUriEx(string relativeUri)
        {
            var dic = new Dictionary<LabelLink, List<LabelWrapper>>();

            foreach (var link in this)
            {
                var list = new List<LabelWrapper>();
                foreach (var loc in link.LocList)
                {
                    if (loc.RelativeUri != relativeUri) continue;
                    foreach (var arc in loc.GetArc())
                    {
                        if (loc.Label.Equals(arc.From))
                        {
                            foreach (var lab in link.ResourceList)
                            {
                                if (lab.Label == arc.To)
                                {
                                    list.Add(new LabelWrapper() { Arc = arc, Loc = loc, Res = lab, Label = lab });
                                }
                            }
                        }
                    }
                }
                dic.Add(link, list);
            }

            return dic;
        }

        /// <summary>
        /// Goes through every link and, for each locator whose RelativeUri is in elmUriFinder,
        /// calls RemoveItem(arc.To, arc.From) for each arc leaving it. It marks the arc's file and
        /// every file of the link as edited. Both loops run backward in case RemoveItem shrinks
        /// LocList or the arc list. uriDict is left as it is, so GetLabelTextByRelativeUri keeps
        /// returning the old text until UpdateDict or UpdateDictItem runs.
        /// </summary>
        public void DelLabelsByRelativeUriDic(HashSet<string> elmUriFinder)
        {
            foreach (LabelLink link in this)
            {
                //0capaするから逆ループ
                for (int i = link.LocList.Count - 1; i >= 0; i--)
                {
                    Loc loc = link.LocList[i];
                    if (elmUriFinder.Contains(loc.RelativeUri))
                    {
                        List<Arc> arcs = loc.GetArc();
                        for (int j = arcs.Count - 1; j >= 0; j--)
                        {
                            Arc arc = arcs[j];
                            if (loc.Label.Equals(arc.From))
                            {
                                link.RemoveItem(arc.To, arc.From);
                                arc.XBRLFile.IsEdit = true;
                                foreach (var f in link.GetFiles())
                                {
                                    f.IsEdit = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Answers from the cache only. It returns the first cached label in the default language
        /// whose parent link's role equals LabelLinkRole; when PrefLabel is set, the label's own
        /// role must also equal it. For example, with PrefLabel empty, a URI holding a
        /// default-language label in another link role followed by one in LabelLinkRole returns the
        /// second. It returns null for an uncached URI or when nothing matches.
        /// </summary>
        public string GetLabelTextByRelativeUri(string relativeUri)
        {
            List<Label> labels = null;
            this.uriDict.TryGetValue(relativeUri, out labels);
            if (labels != null)
            {
                foreach (var label in labels)
                {
                    if (label.Lang == CommonConst.GetDefaultLang() && label.RoleLink.Role.Equals(DTS.Config.LabelLinkRole))
                    {
                        if (string.IsNullOrEmpty(DTS.Config.PrefLabel) || (!string.IsNullOrEmpty(DTS.Config.PrefLabel)
                                && !string.IsNullOrEmpty(label.Role)
                                && label.Role.Equals(DTS.Config.PrefLabel)))
                        {
                           return label.Text;
                        }
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Reference links; this subclass adds no cache and keeps the base load and save handlers.
    /// </summary>
    [Serializable]
    public class ReferenceLinkCollection : LinkCollection<ReferenceLink>
    {
        internal ReferenceLinkCollection(DTS dts)
            : base(dts, FileType.Reference)
        {
        }

        /// <summary>
        /// Despite its name, the parameter is compared with each locator's RelativeUri. Every arc
        /// returned by GetArc is followed with no From check, and each link gets a key even when
        /// its list is empty.
        /// </summary>
        public Dictionary<ReferenceLink, List<Reference>> GetReferenceByRelativeUri(string absoluteUri)
        {
            var dic = new Dictionary<ReferenceLink, List<Reference>>();

            foreach (var link in this)
            {
                var list = new List<Reference>();
                foreach (var loc in link.LocList)
                {
                    if (loc.RelativeUri != absoluteUri) continue;
                    foreach (var arc in loc.GetArc())
                    {
                        list.AddRange(link.ResourceList.Where(t => t.Label == arc.To));
                    }
                }
                dic.Add(link, list);
            }

            return dic;
        }
    }

    /// <summary>
    /// Generic links of FileType.Other, with their own cache from RelativeUri to generic labels.
    /// </summary>
    [Serializable]
    public class GenLinkCollection : LinkCollection<GenLink>
    {

        //label.Laelを使用して、xsデータ分割の時、RelativeUriを指定してラベルを取得するように変更
        private Dictionary<string, List<GenLabel>> uriDict;

        internal GenLinkCollection(DTS dts)
            : base(dts, FileType.Other)
        { }

        /// <summary>
        /// Replaces the base load instead of extending it, so there is no merge by role, no
        /// MasterInit and no sort. A link with no resources is created but never added. Each kept
        /// link gets RoleLink set on its locators, arcs and resources and builds its own
        /// dictionary. After that, the collection-wide cache is rebuilt from all links.
        /// </summary>
        protected override void FileManagerFileLoaded(List<XBRLFile> list)
        {
            // based on LinkCollection
            foreach (var file in list.Where(t => t.Type == LinkType))
            {
                foreach (XmlNode node in NodeBase.GetElementsByTagName(
                    file.Document, NodeFactory.GetNodeSetAttribute(ItemType).Name))
                {
                    //ここでインスタンスを生成し、nodeの内容をクラスのフィールドにセットする
                    GenLink t = (GenLink)NodeFactory.CreateObject(ItemType, node, file);
                    t.DTS = this.DTS;
                    t.LinkType = LinkType;
                    // 1文字もない場合のケアは不要か?
                    if ( t.ResourceList.Count < 1 ) {
                        continue;
                    }
                    // ロケータに親リンク情報を格納。
                    foreach (var loc in t.LocList) {
                        loc.RoleLink = t;
                    }
                    // アークは子から使ちゃダメ？
                    foreach (var arc in t.ArcList) {
                        arc.RoleLink = t;
                    }
                    // ラベルは子から使うのだ。
                    foreach ( var label in t.ResourceList ) {
                        label.RoleLink = t;
                    }
                    // 確定
                    base.Add(t);
                    // リンク自身で構築ね
                    t.UpdateDict();
                }
            }
            this.UpdateDict();
        }

        /// <summary>
        /// ラベルIDからラベルをキャッシュするようにする
        /// </summary>
        public void UpdateDict()
        {
            // Uses the same layout as the label cache, but the grouping by xlink label is done by
            // hand. Resources are cast to GenLabel in the loop, so ResourceList must hold only
            // GenLabel objects.
            this.uriDict = new Dictionary<string, List<GenLabel>>();
            foreach (GenLink link in this)
            {
                List<GenLabel> labels;
                var labelsById = new Dictionary<string, List<GenLabel>>();
                foreach (GenLabel label in link.ResourceList)
                {
                    if (!labelsById.TryGetValue(label.Label, out labels))
                    {
                        labels = new List<GenLabel>();
                        labelsById.Add(label.Label, labels);
                    }
                    labels.Add(label);
                }
                //ローカルマップテーブルにデータセット
                foreach (Loc loc in link.LocList)
                {
                    string uri = loc.RelativeUri;
                    if (uriDict.ContainsKey(uri))//URIからデータを取得
                    {
                        labels = uriDict[uri];
                    }
                    else
                    {
                        labels = new List<GenLabel>();
                        uriDict.Add(uri, labels);//URIをキーにデータを格納
                    }
                    foreach (Arc arc in loc.GetArc())
                    {
                        List<GenLabel> tmp;
                        if (labelsById.TryGetValue(arc.To, out tmp))
                        {
                            labels.AddRange(tmp);
                        }
                    }
                }
            }
        }

        //ラベルIDよりラベルを取得
        public string GetLabelTextByRelativeUri(string relativeUri)
        {
            // This is a cache-only lookup like the label version, but with no link-role or
            // preferred-label filter. The first label in the default language is returned, or null
            // when there is none.
            List<GenLabel> labels = null;
            uriDict.TryGetValue(relativeUri, out labels);
            if (labels != null)
            {
                foreach (GenLabel label in labels)
                {
                    if (label.Lang.Equals(CommonConst.GetDefaultLang()))
                    {
                        return label.Text;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Because this override is empty, the base clearing is skipped too, so files of this type
        /// stay exactly as loaded when a save runs.
        /// </summary>
        protected override void FileManagerFileSaveing(List<XBRLFile> files)
        {
            //リンクベースファイルが参照しているラベルリンクベースを要素追加&更新するため&PartitionConditionを使用しないため無効化
        }        
    }

    /// <summary>
    /// TaXonomy DLL 例外処理クラス
    /// </summary>
    [Serializable]
    public class TaxonomyServiceException : Exception
    {
        /// <summary>
        /// The message always goes through string.Format, so literal braces must be doubled even
        /// when no args are given.
        /// </summary>
        public TaxonomyServiceException(string message, params object[] args)
            : base(string.Format(message, args)) { }
        /// <summary>
        /// Passes the message on as given, without formatting.
        /// </summary>
        public TaxonomyServiceException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
