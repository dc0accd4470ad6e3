/*
 * Translates cell positions or labels in a reporting form into XBRL element keys and dimension
 * paths, using the definition links of the current DTS. A form is found by a role type ID and a
 * form name. Recursive helpers then walk its tree, numbering items into _elementDic and domain
 * members into _domainDic or into per-axis member lists. The five-argument lookup resolves one
 * cell from scratch, while GenerateTwoDictionary fills static tables that the two-argument lookup
 * then reads row by row. The tables, counters and row cursor are all static fields, so a build
 * must come before its cached lookups, and nothing else may rebuild the tables in between.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.XBRL.Core.Xml;
using System.Windows.Forms;

namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// Maps the cells of a form to element keys and dimension paths. All state is static, so it is
    /// shared by every caller and is not safe across concurrent form lookups.
    /// </summary>
    public class RoToXBRL
    {
        /// <summary>
        /// Row table: entry n is the n-th numbered item of the form, holding the element key,
        /// period type and type that are copied into a RefField. Each build and each five-argument
        /// lookup replaces it, so a five-argument call made between a build and its cached lookups
        /// changes what those lookups return.
        /// </summary>
        static Dictionary<int, ElementReturn> _elementDic = new Dictionary<int, ElementReturn>();
        /// <summary>
        /// Column table for a single axis: entry n is the key of the n-th member in
        /// LoopGenerateDomainDic order, so the 1-based column n reads entry n - 1.
        /// </summary>
        static Dictionary<int, string> _domainDic = new Dictionary<int, string>();
        /// <summary>
        /// Multi-axis member lists, keyed by the axis's position under the hypercube. Each list is
        /// in PostOrderLoopFindNode order, and its length is the divisor used when a column number
        /// is split.
        /// </summary>
        static Dictionary<int, List<string>> axisList = new Dictionary<int, List<string>>();
        /// <summary>
        /// Axis element keys, keyed by the same positions as axisList. The two-argument lookup
        /// writes each one before '-' in a dimension path.
        /// </summary>
        static Dictionary<int, string> axisnames = new Dictionary<int, string>();
        /// <summary>
        /// Key of the last axis visited during a build. For a single-axis form it is the prefix of
        /// every dimension path, written as axis-member.
        /// </summary>
        static string axisname = string.Empty;
        /// <summary>
        /// Set by the five-argument lookup once one of its hypercube branches has produced a path.
        /// A non-empty value lets the item branch return as soon as an element is also found. It is
        /// cleared at the start of that lookup.
        /// </summary>
        static string domainname = string.Empty;
        /// <summary>
        /// _elementIndex numbers the entries in _elementDic and _domainIndex those in _domainDic.
        /// The recursive helpers advance these shared counters, so they must be reset before each
        /// build.
        /// </summary>
        static int _elementIndex, _domainIndex;
        /// <summary>
        /// loc is the current row index into _elementDic. It moves forward by one each time the row
        /// part of the search string changes.
        /// </summary>
        static int loc = -1;
        /// <summary>
        /// Row text of the previous cached lookup. loc advances only when the next row text differs
        /// from it, so all cells of one row must carry the same row text.
        /// </summary>
        static string row = "init";
        /// <summary>
        /// Arc role from the XBRL Dimensions specification that links a hypercube to each of its
        /// axes. Multi-axis builds at the top level skip hypercube children that lack it.
        /// </summary>
        const string Const_HyperDimension = "http://xbrl.org/int/dim/arcrole/hypercube-dimension";
        /// <summary>
        /// Arc role from an axis to its domain. Single-axis builds only expand children of the axis
        /// that carry it.
        /// </summary>
        const string Const_DimensionDomain = "http://xbrl.org/int/dim/arcrole/dimension-domain";
        /// <summary>
        /// Arc role from a domain or member to its child members. PostOrderLoopFindNode follows it
        /// together with the dimension-domain role.
        /// </summary>
        const string Const_DomainMember = "http://xbrl.org/int/dim/arcrole/domain-member";

        public static Dictionary<string, List<string>> DicFormCol;
        public static Dictionary<string, List<string>> DicFormRow;

        /// <summary>
        /// Layout chosen by the last build. The two-argument lookup switches on it to read the row
        /// table alone, _domainDic, or the per-axis lists.
        /// </summary>
        static FormType _formtype;
        /// <summary>
        /// LoopJudge result for the last built form. It is written to each model's HasDimension as
        /// the text "True" or "False".
        /// </summary>
        static bool _hasdimsion;

        /// <summary>
        /// Builds the cached element and domain tables for one form so that the two-argument
        /// GetElementAndDomainByField can answer many cell lookups. formName is
        /// "roleTypeId+formName", and a string without '+' throws IndexOutOfRange.
        /// </summary>
        public static void GenerateTwoDictionary(string formName, bool containsum, bool containabstract)
        {
            // Resets the row tracking, so the first cell lookup after a build moves loc to 0.
            _elementIndex = _domainIndex = 0;
            loc = -1;
            row = "init";
            // Splitting on '+' gives the role type ID and then the form name. Only the first two
            // pieces are read, so a form name that itself contains '+' is cut at that point.
            string[] strArr = formName.Split('+');
            string roletype = strArr[0];
            string formname = strArr[1];
            // Reads the definition links of DTS.Current, so the DTS holding the form must be
            // current when the build runs.
            foreach (LinkRefItem item in DTS.Current.DefinitionList)
            {
                if (item.RoleType.ID == roletype)
                {
                    // ParentList is searched only at its own level, so a form element nested
                    // deeper in a link is never matched.
                    foreach (TreeItem parent in item.ParentList)
                    {
                        // Matched by the element's Name, not its label. If several parents share
                        // the name, each one rebuilds the tables and the last match wins.
                        if (parent.Element.Name == formname)
                        {
                            // Forms without any hypercube are flattened into a single depth-first
                            // list of items. Forms with a hypercube keep the items as rows and the
                            // hypercube members as columns.
                            _hasdimsion = LoopJudge(parent);
                            if (!_hasdimsion)
                            {
                                _formtype = FormType.NoDimsion;
                                _elementDic = new Dictionary<int, ElementReturn>();
                                _elementIndex = 0;
                                // LoopFind starts below the form node, so the form element never
                                // gets a row; row 0 is its first descendant.
                                LoopFind(parent, containabstract, _elementDic);
                            }
                            else
                            {
                                // The row table is cleared for the dimensional layout too.
                                // _domainDic is only replaced once a hypercube child is met below,
                                // so until then the domain table of an earlier build stays in
                                // place.
                                _elementDic = new Dictionary<int, ElementReturn>();
                                _elementIndex = 0;

                                // With several top-level children, each child is classified
                                // directly. With exactly one child, that child is treated as a
                                // wrapper and its own children are classified.
                                if (parent.ChildNodes.Count > 1)
                                {
                                    foreach (TreeItem treeItem in parent.ChildNodes)
                                    {
                                        // An item child gets its own row and then rows for all its
                                        // descendants in pre-order. LoopFind ignores substitution
                                        // groups, so any node nested under an item, a hypercube
                                        // included, also gets a row.
                                        if (treeItem.Element.SubstitutionGroup == "xbrli:item")//内层还是item
                                        {
                                            if (containabstract || treeItem.Element.Abstract != "true")
                                            {
                                                ElementReturn element_ = new ElementReturn();
                                                element_.ElementKey = treeItem.Element.Key;
                                                element_.PeriodType = treeItem.Element.PeriodType;
                                                element_.Type = treeItem.Element.Type;
                                                _elementDic.Add(_elementIndex, element_);
                                                _elementIndex++;
                                            }
                                            LoopFind(treeItem, containabstract,_elementDic);
                                        }
                                        if (treeItem.Element.SubstitutionGroup == "xbrldt:hypercubeItem")//内层是hypercube
                                        {
                                            // Each hypercube replaces the domain table, so when a
                                            // form has more than one hypercube only the last one
                                            // is kept.
                                            _domainDic = new Dictionary<int, string>();
                                            _domainIndex = 0;
                                            // count is the number of the hypercube's children. One
                                            // child selects the single-axis layout and several
                                            // select the multi-axis layout. Zero sets no form type
                                            // and leaves the domain table empty.
                                            int count = treeItem.ChildNodes.Count;
                                            // With a single axis, the columns are the domain
                                            // leaves in order. With several axes, each axis gets
                                            // its own member list and a column number is split
                                            // across them.
                                            if (count == 1)
                                            {
                                                _formtype = FormType.HasDimsionWithSingleAxis;
                                                TreeItem element = treeItem.ChildNodes[0];
                                                axisname = treeItem.ChildNodes[0].Element.Key;

                                                if (element.ArcRole != Const_HyperDimension)
                                                {
                                                     _domainDic = new Dictionary<int, string>();
                                                  
                                                }

                                                // Only the axis's dimension-domain children are
                                                // expanded. Each is appended to the same table with
                                                // the running _domainIndex, so two domains under one
                                                // axis give consecutive column ranges.
                                                foreach (TreeItem child in element.ChildNodes)
                                                {
                                                    if (child.ArcRole == Const_DimensionDomain)
                                                    {
                                                        LoopGenerateDomainDic(child, _domainDic, containsum);
                                                    }
                                                }
                                            }
                                            else if (count > 1)
                                            {
                                                _formtype = FormType.HasDimsionWithMultiAxis;
                                                // Both per-axis tables start empty for this
                                                // hypercube. Their keys are child positions, not a
                                                // running count.
                                                axisList = new Dictionary<int, List<string>>();
                                                axisnames = new Dictionary<int, string>();
                                                for (int axisnum = 0; axisnum < count; axisnum++)
                                                {
                                                    TreeItem element = treeItem.ChildNodes[axisnum];

                                                    // Children that are not hypercube-dimension arcs are
                                                    // skipped, but their indexes are still used. This
                                                    // leaves gaps in axisList and axisnames, and the
                                                    // multi-axis lookup indexes those tables by
                                                    // 0..Count-1.
                                                    if (!element.ArcRole.Equals(Const_HyperDimension))
                                                    {
                                                        continue;
                                                    }

                                                    axisname = treeItem.ChildNodes[axisnum].Element.Key;
                                                    // axisnames and axisList share the key axisnum, so
                                                    // an axis name and its members always sit under the
                                                    // same position.
                                                    axisnames.Add(axisnum, axisname);
                                                    List<string> members = new List<string>();
                                                    // The walk starts at the axis node itself. An axis
                                                    // with children that is in the dimensionItem group
                                                    // is not listed, so the list holds only domains and
                                                    // members.
                                                    PostOrderLoopFindNode(element, members, containsum);
                                                    axisList.Add(axisnum, members);
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (parent.ChildNodes.Count == 1)
                                {
                                    // With exactly one top-level child, that child takes row 0
                                    // itself, unless it is abstract and abstracts are excluded, so
                                    // the rows of its children start at 1.
                                    if (containabstract || parent.ChildNodes[0].Element.Abstract != "true")//如果不含抽象标签
                                    {
                                     ElementReturn element_ = new ElementReturn();
                                            element_.ElementKey = parent.ChildNodes[0].Element.Key;
                                            element_.PeriodType = parent.ChildNodes[0].Element.PeriodType;
                                            element_.Type = parent.ChildNodes[0].Element.Type;
                                            _elementDic.Add(_elementIndex, element_);
                                            _elementIndex++;
                                    }

                                    foreach (TreeItem treeItem in parent.ChildNodes[0].ChildNodes)
                                    {
                                        if (treeItem.Element.SubstitutionGroup == "xbrli:item")//内层还是item
                                        {
                                            if (containabstract || treeItem.Element.Abstract != "true")
                                            {
                                                ElementReturn element__ = new ElementReturn();
                                                element__.ElementKey = treeItem.Element.Key;
                                                element__.PeriodType = treeItem.Element.PeriodType;
                                                element__.Type = treeItem.Element.Type;
                                                _elementDic.Add(_elementIndex, element__);
                                                _elementIndex++;
                                            }
                                            LoopFind (treeItem, containabstract,_elementDic);
                                        }
                                        if (treeItem.Element.SubstitutionGroup == "xbrldt:hypercubeItem")//内层是hypercube
                                        {
                                            // Each hypercube met here replaces the domain table
                                            // and restarts its numbering, as in the branch above.
                                            _domainDic = new Dictionary<int, string>();
                                            _domainIndex = 0;
                                            int count = treeItem.ChildNodes.Count;
                                            if (count == 1)
                                            {
                                                _formtype = FormType.HasDimsionWithSingleAxis;
                                                TreeItem theitem = treeItem.ChildNodes[0];
                                                axisname = treeItem.ChildNodes[0].Element.Key;
                                                foreach (TreeItem child in theitem.ChildNodes)
                                                {
                                                    if (child.ArcRole == Const_DimensionDomain)
                                                    {
                                                        LoopGenerateDomainDic(child, _domainDic, containsum);
                                                    }
                                                }
                                            }
                                            else if (count > 1)
                                            {
                                                _formtype = FormType.HasDimsionWithMultiAxis;
                                                axisList = new Dictionary<int, List<string>>();
                                                axisnames = new Dictionary<int, string>();
                                                // Unlike the branch above, every child of the
                                                // hypercube is taken as an axis here whatever its
                                                // arc role, so the positions run from 0 with no
                                                // gaps.
                                                for (int axisnum = 0; axisnum < count; axisnum++)
                                                {
                                                    TreeItem theitem = treeItem.ChildNodes[axisnum];

                                                    axisname = treeItem.ChildNodes[axisnum].Element.Key;
                                                    axisnames.Add(axisnum, axisname);
                                                    List<string> members = new List<string>();
                                                    PostOrderLoopFindNode(theitem, members, containsum);
                                                    axisList.Add(axisnum, members);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Stops after the first definition link with a matching role, whether or not
                    // it contained the form.
                    break;
                }
            }
        }

        /// <summary>
        /// Resolves one cell without using the cache. ByLocation expects searchstr as "col,row"
        /// with 1-based numbers, and ByName expects "itemLabel,domainLabel". Any exception is shown
        /// in a message box and returns null.
        /// </summary>
        public static RefField GetElementAndDomainByField(string formName, SearchType type, string searchstr, bool containsum, bool containabstract)
        {
            // Clears the counters and the found-domain flag, so leftovers from an earlier call
            // cannot make this one return early. loc and row are not touched, so a later cached
            // lookup continues from its own row.
            _elementIndex = _domainIndex = 0;
            domainname = string.Empty;
            try
            {
                if (type == SearchType.ByLocation)
                {
                    RefField model = new RefField();
                    // Split on ',' and only the first two parts are read. A string without ','
                    // throws, and the catch at the end handles it.
                    string[] tmrows = searchstr.Split(',');
                    string colStr = tmrows[0];
                    string rowStr = tmrows[1];
                    string[] strArr = formName.Split('+');
                    string roletype = strArr[0];
                    string formname = strArr[1];
                    // Starts as an empty holder so the hypercube branches can test ElementKey
                    // before any item has been looked up.
                    ElementReturn elementName = new ElementReturn();
                    // Unlike GenerateTwoDictionary, this does not stop at the first link whose
                    // role ID matches. Later links with the same ID are searched too, until a
                    // named form answers.
                    foreach (LinkRefItem item in DTS.Current.DefinitionList)
                    {
                        if (item.RoleType.ID == roletype)
                        {
                            foreach (TreeItem parent in item.ParentList)
                            {
                                if (parent.Element.Name == formname)
                                {
                                   
                                    //find hasdimsion or not
                                    bool hasdimsion = LoopJudge(parent);
                                    if (!hasdimsion)
                                    {
                                        _elementDic = new Dictionary<int, ElementReturn>();
                                        _elementIndex = 0;
                                        // The row table is rebuilt on every call, so each single
                                        // cell lookup walks the whole form tree.
                                        LoopFind(parent, containabstract, _elementDic);
                                        // When the form has no dimensions, the 1-based column
                                        // number picks the element, as in the dimensional branch
                                        // below.
                                        if (!_elementDic.TryGetValue(Convert.ToInt32(colStr) - 1, out elementName))
                                        {
                                            // On a miss the user sees a message box, and the
                                            // caller still gets a model holding empty strings
                                            // rather than null.
                                            MessageBox.Show("没有找到相应元素！");
                                            model.ElementName = string.Empty;
                                            model.DimensionPath = string.Empty;
                                            model.PeriodType = string.Empty;
                                            model.IsDigital = string.Empty;
                                            model.HasDimension=hasdimsion.ToString();
                                           
                                            return model;
                                        }
                                        else
                                        {
                                            model.DimensionPath = string.Empty;
                                            model.ElementName = elementName.ElementKey;
                                            model.PeriodType = elementName.PeriodType;
                                            model.IsDigital = elementName.Type;
                                            model.HasDimension = hasdimsion.ToString();
                                           return model;
                                        }

                                    }
                                    // Reached only when LoopJudge found a hypercube. Here every
                                    // top-level child gets a row whatever its substitution group,
                                    // while the build numbers only item children at this level.
                                    _elementDic = new Dictionary<int, ElementReturn>();
                                    _elementIndex = 0;
                                    foreach (TreeItem treeItem in parent.ChildNodes)
                                    {

                                        if (containabstract || treeItem.Element.Abstract != "true")
                                        {
                                            ElementReturn element_ = new ElementReturn();
                                            element_.ElementKey = treeItem.Element.Key;
                                            element_.PeriodType = treeItem.Element.PeriodType;
                                            element_.Type = treeItem.Element.Type;
                                            _elementDic.Add(_elementIndex, element_);
                                            _elementIndex++;
                                        }

                                        // Children are handled in tree order. A hypercube listed
                                        // before the items is resolved first, and its path waits
                                        // in domainname until an element is found.
                                        foreach (TreeItem child in treeItem.ChildNodes)
                                        {
                                            if (child.Element.SubstitutionGroup == "xbrli:item")
                                            {
                                                if (containabstract || child.Element.Abstract != "true")
                                                {
                                                    ElementReturn element_ = new ElementReturn();
                                                    element_.ElementKey = child.Element.Key;
                                                    element_.PeriodType = child.Element.PeriodType;
                                                    element_.Type = child.Element.Type;
                                                    _elementDic.Add(_elementIndex, element_);
                                                    _elementIndex++;
                                                }
                                                LoopFind(child, containabstract, _elementDic);
                                                // This lookup runs again after each item child is
                                                // added, so it can succeed before the whole list is
                                                // built. It returns only after a domain has been
                                                // found.
                                                if (!_elementDic.TryGetValue(Convert.ToInt32(colStr) - 1, out elementName))
                                                {
                                                    // TryGetValue sets elementName to null on a miss. A
                                                    // fresh empty holder is put back so the hypercube
                                                    // branches can read ElementKey without a null
                                                    // reference.
                                                    elementName = new ElementReturn();
                                                    MessageBox.Show("没有找到相应元素！");
                                                    model.ElementName = string.Empty;
                                                    // A miss returns only when a domain was already
                                                    // found. Otherwise the walk continues, and a later
                                                    // child may still add the missing row.
                                                    if (!string.IsNullOrEmpty(domainname))
                                                    {
                                                        model.HasDimension = hasdimsion .ToString();
                                                        return model;
                                                    }
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(domainname))
                                                    {
                                                        model.ElementName = elementName.ElementKey;
                                                        model.PeriodType = elementName.PeriodType;
                                                        model.IsDigital = elementName.Type;
                                                        model.HasDimension = hasdimsion.ToString();
                                                        return model;
                                                    }
                                                    // With no domain yet, the element is kept in the
                                                    // model and the walk goes on until a hypercube
                                                    // supplies the path.
                                                    model.ElementName = elementName.ElementKey;
                                                    model.PeriodType = elementName.PeriodType;
                                                    model.IsDigital = elementName.Type;
                                                }
                                            }
                                            if (child.Element.SubstitutionGroup == "xbrldt:hypercubeItem")
                                            {
                                                // The domain table is rebuilt for each hypercube
                                                // met, so a second hypercube in the same form
                                                // replaces the first one's members.
                                                _domainDic = new Dictionary<int, string>();
                                                _domainIndex = 0;
                                                int count = child.ChildNodes.Count;
                                                string axisKey = string.Empty;
                                                if (count == 1)
                                                {
                                                    TreeItem element = child.ChildNodes[0];
                                                    // axisKey becomes the prefix of the path. Here it is
                                                    // joined to the member with '.', while the cached
                                                    // lookup joins with '-'.
                                                    axisKey = child.ChildNodes[0].Element.Key;
                                                    foreach (TreeItem child_ in element.ChildNodes)
                                                    {
                                                        if (child_.ArcRole == Const_DimensionDomain)
                                                        {
                                                            LoopGenerateDomainDic(child_, _domainDic, containsum);
                                                        }
                                                    }
                                                    
                                                    // The row number is 1-based, so row 1 maps to the
                                                    // first domain leaf, or to the domain itself when
                                                    // containsum adds it last.
                                                    if (!_domainDic.TryGetValue(Convert.ToInt32(rowStr) - 1, out domainname))
                                                    {
                                                        MessageBox.Show("没有找到相应域值！");
                                                        // On a miss, the text shown in the message box
                                                        // becomes the member part of DimensionPath, so the
                                                        // caller gets a non-empty path even though no member
                                                        // matched.
                                                        domainname = "没有找到相应域值！";
                                                        model.DimensionPath = axisKey + "." + domainname;
                                                        if (!string.IsNullOrEmpty(elementName.ElementKey))
                                                        {
                                                            model.HasDimension = hasdimsion.ToString();
                                                            return model;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (!string.IsNullOrEmpty(elementName.ElementKey))
                                                        {
                                                            model.DimensionPath = axisKey + "." + domainname;
                                                            model.HasDimension = hasdimsion.ToString();
                                                            return model;
                                                        }
                                                        // With no element yet, domainname keeps the finished
                                                        // path. Because it is now non-empty, the item branch
                                                        // returns as soon as it finds the element.
                                                        domainname = axisKey + "." + domainname;
                                                        model.DimensionPath = domainname;
                                                    }
                                                }
                                                else if (count > 1)
                                                {
                                                    // Both tables are local, so this lookup leaves the
                                                    // cached axisList and axisnames alone. Every child
                                                    // of the hypercube is taken as an axis whatever its
                                                    // arc role.
                                                    Dictionary<int, List<string>> _axisDic = new Dictionary<int, List<string>>();
                                                    Dictionary<int, string> nodename = new Dictionary<int, string>();
                                                    for (int axisnum = 0; axisnum < count; axisnum++)
                                                    {
                                                        TreeItem element = child.ChildNodes[axisnum];
                                                        axisKey = child.ChildNodes[axisnum].Element.Key;
                                                        nodename.Add(axisnum, axisKey);
                                                        List<string> members = new List<string>();
                                                        PostOrderLoopFindNode(element, members, containsum);
                                                        _axisDic.Add(axisnum, members);
                                                    }
                                                    // axisnums holds each axis's member count, which is
                                                    // the divisor in the split below. An axis with no
                                                    // members makes the modulus divide by zero, and the
                                                    // catch turns that into a message box and null.
                                                    int[] axisnums = new int[_axisDic.Count];
                                                    int[] domainnums = new int[_axisDic.Count];
                                                    for (int m = 0; m < _axisDic.Count; m++)
                                                    {
                                                        axisnums[m] = _axisDic[m].Count;
                                                    }
                                                   
                                                    // Splits the 1-based row number into one member
                                                    // index per axis, starting from the last axis. Every
                                                    // quotient loop carries (number - 1) / that axis's
                                                    // member count + 1 to the axis before. Two axes of 2
                                                    // and 3 members and row 5: 5 % 3 gives index 1 for
                                                    // axis 1, then (5 - 1) / 3 + 1 = 2 gives index 1 for
                                                    // axis 0.
                                                    for (int axisnum = axisnums.Length - 1; axisnum >= 0; axisnum--)
                                                    {

                                                        domainnums[axisnum] = Convert.ToInt32(rowStr) % axisnums[axisnum] == 0 ? axisnums[axisnum] - 1 : Convert.ToInt32(rowStr) % axisnums[axisnum] - 1;

                                                        // An exact multiple with quotient 1 is the last
                                                        // member of this axis within the first block, so
                                                        // earlier axes stay at member 0. With 3 members, row
                                                        // 3 gives index 2 here and 0 before it.
                                                        if (Convert.ToInt32(rowStr) % axisnums[axisnum] == 0 && Convert.ToInt32(rowStr) / axisnums[axisnum] == 1)
                                                        {
                                                            for (int m = 0; m < axisnum; m++)
                                                            {
                                                                domainnums[m] = 0;
                                                            }
                                                            break;
                                                        }
                                                        // A number below this axis's size lies inside the
                                                        // first block, so nothing carries over. With 3
                                                        // members, row 2 gives index 1 here and 0 before it.
                                                        if (Convert.ToInt32(rowStr) / axisnums[axisnum] < 1)
                                                        {
                                                            for (int m = 0; m < axisnum; m++)
                                                            {
                                                                domainnums[m] = 0;
                                                            }
                                                            break;
                                                        }

                                                        // The carried value is the 1-based block number for
                                                        // the axis before, so after this loop rowStr no
                                                        // longer holds the caller's row.
                                                        rowStr = ((Convert.ToInt32(rowStr) - 1) / axisnums[axisnum] + 1).ToString();
                                                    }
                                                    // Builds the path as axis-member pairs in axis
                                                    // order, joined by ';' with none after the last
                                                    // pair. Two axes read axis0-member;axis1-member.
                                                    for (int axisnum = 0; axisnum < _axisDic.Count; axisnum++)
                                                    {
                                                        if (!(axisnum == _axisDic.Count - 1))
                                                        {
                                                            domainname = domainname + nodename[axisnum] + "-" + _axisDic[axisnum][domainnums[axisnum]] + ";";
                                                        }
                                                        else
                                                            domainname = domainname + nodename[axisnum] + "-" + _axisDic[axisnum][domainnums[axisnum]];
                                                    }

                                                    if (!string.IsNullOrEmpty(elementName.ElementKey))
                                                    {
                                                        model.DimensionPath = domainname;
                                                        model.HasDimension = hasdimsion.ToString();
                                                        return model;
                                                    }
                                                    // With no element yet the path is kept, and
                                                    // domainname stays non-empty, so the next item found
                                                    // ends the lookup.
                                                    model.DimensionPath = domainname;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Reached when no form matches or the walk ends before both parts are found.
                    // The model holds whatever was set, and fields never set stay null.
                    return model;
                }
                else//type==Enum.SearchType.ByName
                {
                    RefField model = new RefField();
                    string[] tmrows = searchstr.Split(',');
                    string colStr = tmrows[0];//item name
                    string rowStr = tmrows[1];//dimesion name
                    string[] strArr = formName.Split('+');
                    string roletype = strArr[0];
                    string formname = strArr[1];
                    string domainPath = string.Empty;
                    foreach (LinkRefItem item in DTS.Current.DefinitionList)
                    {
                        if (item.RoleType.ID == roletype)
                        {
                            foreach (TreeItem parent in item.ParentList)
                            {
                                if (parent.Element.Name == formname)
                                {

                                    //find hasdimsion or not
                                    bool hasDimension = LoopJudge(parent);
                                    //find item
                                    ElementReturn element_ = LoopFindElementName(parent,containabstract,colStr);
                                    // LoopFindElementName gives null when no item label matches.
                                    // The element fields then stay null, and the path is still
                                    // looked up.
                                    if (element_ != null)
                                    {
                                        model.ElementName = element_.ElementKey;
                                        model.PeriodType = element_.PeriodType;
                                        model.IsDigital = element_.Type;
                                    }
                                    //find dimesion
                                    string rowIm_=string.Empty;
                                    // A label of the form "axis.member" is cut down to its member
                                    // part before it is matched.
                                    if(!rowStr.Contains('.'))
                                        rowIm_=rowStr;
                                    else
                                        rowIm_=rowStr.Split('.')[1];
                                    // The domain search walks the whole form tree, items included,
                                    // and compares labels. An item whose label equals the domain
                                    // label is returned instead if it comes first.
                                    domainPath = LoopFindDomainPath(parent, containsum, rowIm_);
                                    model.DimensionPath = domainPath;
                                    model.HasDimension = hasDimension.ToString();
                                    // The first form with a matching name answers even when
                                    // neither label matched. An empty DimensionPath then means no
                                    // domain was found.
                                    return model;
                                }
                            }
                        }
                    }
                    // No form with that role ID and name was found, so an empty model whose fields
                    // are all null is returned rather than null.
                    return model;
                }
            }
            catch (Exception ex)
            {
                // Any failure in either search type, such as a non-numeric number or a missing
                // part in searchstr, is shown to the user and reported to the caller as null.
                MessageBox.Show(ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Answers cell lookups from the tables built by GenerateTwoDictionary. searchstr here is
        /// "row,col". Calls must arrive row by row, because each change in the row text moves to
        /// the next element.
        /// </summary>
        public static RefField GetElementAndDomainByField( SearchType type, string searchstr)
        {
            RefField model = new RefField();
            string[] tmrows = searchstr.Split(',');
            // The row text is compared as a string and never parsed, so "1" and "01" count as
            // different rows.
            string rowstr = tmrows[0];
            // "init" marks that no row has been seen yet, so the first call always moves loc to 0.
            if (row != "init")
            {
                if (rowstr != row)
                {
                    row = rowstr;
                    // loc is a counter, not the row number. Rows the caller skips do not skip
                    // entries in the row table.
                    loc++;
                }
            }
            else
            {
                row = rowstr;
                loc++;
            }
            // colStr is parsed again in each branch. A non-numeric value throws FormatException,
            // and this method has no catch for it.
            string colStr = tmrows[1];
            // This local shadows the static domainname of the five-argument lookup, so this method
            // neither reads nor changes that field.
            string domainname = string.Empty;
            // ByName is not handled here. The row cursor still advances, and an empty model comes
            // back from the end of the method.
            if (type == SearchType.ByLocation)
            {
                switch (_formtype)
                {
                    case FormType.NoDimsion:
                        // A form without dimensions has a single value column, so any column after
                        // the first gives null.
                        if (Convert.ToInt32(colStr) > 1)//if the column is greater than 1
                        {
                           
                            return null;
                        }
                        else
                        {
                            ElementReturn elementName = new ElementReturn();
                            // A loc past the last row, for example after more distinct row texts
                            // than items, gives null.
                            if (!_elementDic.TryGetValue(loc, out elementName))
                            {
                                

                                return null;
                            }
                            model.ElementName = elementName.ElementKey;
                            model.DimensionPath = string.Empty;
                            model.PeriodType = elementName.PeriodType;
                            model.IsDigital = elementName.Type;
                            model.HasDimension = _hasdimsion.ToString();
                            return model;
                        }


                    case FormType.HasDimsionWithSingleAxis:

                        ElementReturn elementName_ = new ElementReturn();
                        if (!_elementDic.TryGetValue(loc, out elementName_))
                        {
                            
                            return null;
                        }
                        // The column number is 1-based. A missing domain makes the whole cell null
                        // even though the element was found.
                        _domainDic.TryGetValue(Convert.ToInt32(colStr) - 1, out domainname);
                        model.ElementName = elementName_.ElementKey;
                        model.PeriodType = elementName_.PeriodType;
                        model.IsDigital = elementName_.Type;
                        if (string.IsNullOrEmpty(domainname))
                        {
                            
                            return null;
                        }
                        // The single-axis path joins axis and member with '-', the same form as
                        // each pair in the multi-axis branch.
                        model.DimensionPath = axisname + "-" + domainname;
                        model.HasDimension = _hasdimsion.ToString();
                        return model;

                    case FormType.HasDimsionWithMultiAxis:

                        ElementReturn elementName__ = new ElementReturn();
                        if (!_elementDic.TryGetValue(loc, out elementName__))
                        {
                           
                            return null;
                        }
                        // Every axis must have at least one member, because its count is a divisor
                        // below and this method has no catch for the resulting exception.
                        int[] axisnums = new int[axisList.Count];
                        int[] domainnums = new int[axisList.Count];
                        for (int m = 0; m < axisList.Count; m++)
                        {
                            axisnums[m] = axisList[m].Count;
                        }

                        // Turns the 1-based column number into one member index per axis, starting
                        // from the last axis. Axes of 2 and 3 members with column 4 give index 0
                        // on axis 1 (4 % 3 = 1), then (4 - 1) / 3 + 1 = 2 gives index 1 on axis 0.
                        for (int axisnum = axisnums.Length - 1; axisnum >= 0; axisnum--)
                        {
                            int memberCount = axisnums[axisnum];
                            domainnums[axisnum] = Convert.ToInt32(colStr) % memberCount == 0 ? axisnums[axisnum] - 1 : Convert.ToInt32(colStr) % memberCount - 1;

                            // An exact multiple whose quotient is 1 ends at this axis and resets
                            // the earlier axes to their first member.
                            if (Convert.ToInt32(colStr) % memberCount == 0 && Convert.ToInt32(colStr) / memberCount == 1)
                            {
                                for (int k = 0; k < axisnum; k++)
                                {
                                    domainnums[k] = 0;
                                }
                                break;
                            }
                            // When the number is smaller than this axis's size, nothing carries
                            // over to the earlier axes, so they are set to 0.
                            if (Convert.ToInt32(colStr) / axisnums[axisnum] < 1)
                            {
                                for (int m = 0; m < axisnum; m++)
                                {
                                    domainnums[m] = 0;
                                }
                                break;
                            }
                            // Columns beyond the product of the member counts wrap round. With 2
                            // and 3 members, column 7 gives indexes (0, 0), the same as column 1.
                            colStr = ((Convert.ToInt32(colStr) - 1) / axisnums[axisnum] + 1).ToString();
                        }
                        for (int axisnum = 0; axisnum < axisList.Count; axisnum++)
                        {
                            if (!(axisnum == axisList.Count - 1))
                            {
                                // An empty member key cancels the whole cell rather than writing
                                // an incomplete path.
                                if (string.IsNullOrEmpty(axisList[axisnum][domainnums[axisnum]]))
                                {
                                  
                                    return null;
                                }
                                domainname = domainname + axisnames[axisnum] + "-" + axisList[axisnum][domainnums[axisnum]] + ";";
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(axisList[axisnum][domainnums[axisnum]]))
                                {
                                    
                                    return null;
                                }
                                domainname = domainname + axisnames[axisnum] + "-" + axisList[axisnum][domainnums[axisnum]];
                            }
                        }
                        // The element comes from the row, while the path depends only on the
                        // column, so every row shares one column-to-path mapping.
                        model.ElementName = elementName__.ElementKey;
                        model.PeriodType = elementName__.PeriodType;
                        model.IsDigital = elementName__.Type;
                        model.DimensionPath = domainname;
                        model.HasDimension = _hasdimsion.ToString();
                        return model;
                }

            }

            return model;
        }

        /// <summary>
        /// Collects the leaves of a domain tree in depth-first order. With containsum, each parent
        /// with children is added after its own leaves, so a total comes after its parts.
        /// </summary>
        private static void LoopGenerateDomainDic(TreeItem member, Dictionary<int, string> dictionary, bool containsum)
        {
            
            // Children are not filtered by arc role. Every node below the domain is either a leaf
            // member or is recursed into.
            foreach (TreeItem child in member.ChildNodes)
            {
                // A null child list and an empty one both count as a leaf.
                if (child.ChildNodes == null || child.ChildNodes.Count == 0)
                {
                    dictionary.Add(_domainIndex, child.Element.Key);
                    _domainIndex++;
                }
                else
                {
                    // An intermediate member is not added here. Only the containsum line after the
                    // loop adds it, once its leaves are in.
                    LoopGenerateDomainDic(child, dictionary, containsum);
                }
            }
            // A domain D with members A (A1, A2) and B gives A1, A2, B. With containsum it gives
            // A1, A2, A, B, D.
            if (containsum) dictionary.Add(_domainIndex++, member.Element.Key);

        }



        /// <summary>
        /// Reports whether any descendant of the form uses the hypercubeItem substitution group, at
        /// any depth.
        /// </summary>
        private static bool LoopJudge(TreeItem treeItem)
        {
            // A node without children ends the search with false. A hypercube is recognised only
            // by its substitution group, not by an arc role.
            if (treeItem.ChildNodes != null && treeItem.ChildNodes.Count > 0)
            {
                foreach (TreeItem child in treeItem.ChildNodes)
                {
                    if (child.Element.SubstitutionGroup == "xbrldt:hypercubeItem")
                        return true;

                    if (LoopJudge(child))
                        return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Pre-order numbering of the descendants, with abstract items skipped unless
        /// containabstract is set. The children of a skipped item are still visited.
        /// </summary>
        private static void LoopFind(TreeItem treeItem,bool containabstract,Dictionary<int,ElementReturn> dictionary)
        {
            // Rows are numbered with the shared _elementIndex, so the caller sets it before the
            // first call, and numbering continues across sibling calls.
            if (treeItem.ChildNodes != null && treeItem.ChildNodes.Count > 0)
            {
                foreach (TreeItem childnode in treeItem.ChildNodes)
                {
                    if (containabstract || childnode.Element.Abstract != "true")
                    {
                        ElementReturn element_ = new ElementReturn();
                        element_.ElementKey = childnode.Element.Key;
                        element_.PeriodType = childnode.Element.PeriodType;
                        element_.Type = childnode.Element.Type;
                        // Keys come from the shared counter, which only grows within a build, so
                        // each row gets a new key.
                        dictionary.Add(_elementIndex, element_);
                        _elementIndex++;
                    }
                    // Children are visited right after their parent, which gives pre-order: X with
                    // children X1 and X2, followed by Y, is numbered X, X1, X2, Y.
                    if (childnode.ChildNodes != null && childnode.ChildNodes.Count > 0)
                        LoopFind(childnode, containabstract, dictionary);
                }

            }

        }
        /// <summary>
        /// Post-order list of the members reached through dimension-domain or domain-member arcs. A
        /// leaf is added whatever its arc role. A parent is added after its children only when
        /// containsum is set and the parent is not the dimension itself.
        /// </summary>
        private static void PostOrderLoopFindNode(TreeItem treeItem,List<string > list,bool containsum)
        { 
            if(treeItem.ChildNodes !=null&&treeItem.ChildNodes.Count>0)
            {
                // Only children reached over dimension-domain or domain-member arcs are followed.
                // Any other child is left out together with its subtree.
                for (int i = 0; i < treeItem.ChildNodes.Count; i++)
                {
                    if (treeItem.ChildNodes[i].ArcRole.Equals(Const_DimensionDomain) || treeItem.ChildNodes[i].ArcRole.Equals(Const_DomainMember))
                    {
                        PostOrderLoopFindNode(treeItem.ChildNodes[i], list, containsum);
                    }
                    else
                        continue;
                }
                // Reached only by a node with children, so a domain with no members is added as a
                // leaf even without containsum.
                if (containsum && treeItem.Element.SubstitutionGroup!= "xbrldt:dimensionItem")
                    list.Add(treeItem.Element.Key);
            }
            else
            {
                // A node with no children is added even when it is the axis itself, so an axis
                // with no domain yields a one-entry list holding its own key.
                list.Add(treeItem.Element.Key);
            }
        }

        /// <summary>
        /// Searches the item nodes depth-first for an element whose label equals rowname. When a
        /// descendant matches, the result is the descendant's own: its element key, period and type.
        /// </summary>
        private static ElementReturn LoopFindElementName(TreeItem treeItem, bool containabstract, string rowname)
        {
            ElementReturn found;
            if (treeItem.ChildNodes != null && treeItem.ChildNodes.Count > 0)
            {
                foreach (TreeItem childnode in treeItem.ChildNodes)
                {
                    // Only children in the xbrli:item group are compared or searched, so nothing
                    // under a hypercube or other node is reached.
                    if (childnode.Element.SubstitutionGroup == "xbrli:item")//内层是item
                    {
                        // When abstract items are excluded they are still searched and can still
                        // match. This branch gives the same results as the general code below it.
                        if (!containabstract)
                        {
                            if (childnode.Element.Abstract == "true")
                            {
                                if (childnode.Element.Text == rowname)
                                {
                                    ElementReturn return_ = new ElementReturn();
                                    return_.ElementKey = childnode.Element.Key;
                                    return_.PeriodType = childnode.Element.PeriodType;
                                    return_.Type = childnode.Element.Type;
                                    return return_;
                                }
                                else if ((found = LoopFindElementName(childnode, containabstract, rowname)) != null)
                                {
                                    return found;
                                }
                                continue;
                            }
                        }
                        // Labels are compared with Element.Text by exact, case-sensitive string
                        // equality.
                        if (childnode.Element.Text == rowname)
                        {
                            ElementReturn return_ = new ElementReturn();
                            return_.ElementKey = childnode.Element.Key;
                            return_.PeriodType = childnode.Element.PeriodType;
                            return_.Type = childnode.Element.Type;
                            return return_;
                        }
                        else if ((found = LoopFindElementName(childnode, containabstract, rowname)) != null)
                         {
                            return found;
                         }
                        

                    }
                }

            }

            // null signals no match to the ByName caller.
            return null;

        }

        /// <summary>
        /// The second parameter is passed containsum by callers, yet it is used as the abstract
        /// filter. A label is compared up to its first '['. Position 0 keeps the full text, so
        /// "Member [x]" matches "Member".
        /// </summary>
        private static string LoopFindDomainPath(TreeItem treeItem, bool containabstract, string colname)//colname是col列表头
        {
            string thepath = string.Empty;
            int j;
            string temp;
            // Every child is visited whatever its substitution group, so both items and domain
            // members can match.
            foreach (TreeItem childnode in treeItem.ChildNodes)
            {
                if (!containabstract)
                {
                    // A filtered node is skipped with its whole subtree, unlike in
                    // LoopFindElementName.
                    if (childnode.Element.Abstract == "true") continue;
                }
                j = 0;
                temp = string.Empty;
                // IndexOf gives -1 when there is no '['. Both -1 and 0 keep the full label, so
                // "[x] Total" is compared whole.
                j=childnode.Element.Text.IndexOf('[');
                if (j != 0 && j != -1)
                {
                    temp = childnode.Element.Text.Substring(0, j);

                }
                else
                    temp = childnode.Element.Text;

                // Only the label is trimmed; colname is compared as given.
                if (temp.Trim()== colname)
                {
                    // A match gives the node's element key, not a path through its ancestors.
                    return childnode.Element.Key;
                }
                // Depth-first: the first match in document order wins, and an empty string means
                // nothing was found.
                thepath =LoopFindDomainPath(childnode, containabstract, colname);
                if (!string.IsNullOrEmpty(thepath))
                    return thepath;
            }

            return thepath;
        }


        /// <summary>
        /// Holds three values copied from a tree element. Type ends up in RefField.IsDigital and
        /// PeriodType in RefField.PeriodType.
        /// </summary>
        public class ElementReturn
        {
            private string _elementkey;
            private string _perioidtype;
            private string _type;

            public string ElementKey
            {
                get { return _elementkey; }
                set { _elementkey = value; }
            }

            public string PeriodType
            {
                get { return _perioidtype; }
                set { _perioidtype = value; }
            }

            public string Type
            {
                get { return _type; }
                set { _type = value; }

            }
        }
        /// <summary>
        /// Set by GenerateTwoDictionary and read by the two-argument lookup. NoDimsion means
        /// LoopJudge found no hypercube.
        /// </summary>
        public enum FormType
        {
            HasDimsionWithSingleAxis,
            HasDimsionWithMultiAxis,
            NoDimsion
        }
        /// <summary>
        /// ByLocation reads 1-based numbers from searchstr, and ByName reads labels. The
        /// two-argument lookup handles only ByLocation.
        /// </summary>
        public enum SearchType
        {
            ByName,
            ByLocation
        }
    }



}
